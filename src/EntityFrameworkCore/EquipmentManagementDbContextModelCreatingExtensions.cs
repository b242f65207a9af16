using Microsoft.EntityFrameworkCore;
using System;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
namespace Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;

/// <summary>
/// Table mappings for every equipment-management entity. Each table name is the options' TablePrefix
/// (DbTablePrefix unless optionsAction sets another) plus a plural name, for example prefix "Eq" gives
/// "EqEquipmentInfos".
/// </summary>
public static class EquipmentManagementDbContextModelCreatingExtensions
{
    public static void ConfigureEquipmentManagement(
        this ModelBuilder builder,
        Action<EquipmentManagementModelBuilderConfigurationOptions>? optionsAction = null)
    {
        // Fails fast on a null builder, before any mapping is attempted.
        Check.NotNull(builder, nameof(builder));

        // Options start from the module's default prefix and schema. The caller's optionsAction
        // may then change them.
        var options = new EquipmentManagementModelBuilderConfigurationOptions(
            EquipmentManagementDbProperties.DbTablePrefix,
            EquipmentManagementDbProperties.DbSchema
        );

        optionsAction?.Invoke(options);
        
        // Renaming any table string here changes the database table name, which requires a
        // migration.
        builder.Entity<EquipmentCategory>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentCategories", options.Schema);
            // ConfigureByConvention must run on every entity, or ABP base properties such as audit
            // fields go unmapped.
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentSource>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentSources", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentUsePart>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentUseParts", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentName>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentNames", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentInfos", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentRepairRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentRepairRecords", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentTestRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentTestRecords", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
        builder.Entity<EquipmentInOutRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "EquipmentInOutRecords", options.Schema);
            b.ConfigureByConvention(); //auto configure for the base class props
        });
    }
}
