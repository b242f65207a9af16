/*
 * Checks how ConfigureEquipmentManagement names tables: prefix plus the plural entity name. With
 * no options the prefix is Eq and there is no schema; when a callback sets the prefix and schema,
 * those are used. It also checks that a null builder throws ArgumentNullException.
 */
using Microsoft.EntityFrameworkCore;
using Xunit;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;

namespace Zalvotia.Ics.EquipmentManagement.Tests;

public class EquipmentManagementDbContextModelCreatingExtensionsTests
{
    [Fact]
    public void Tables_take_the_prefix_and_schema_of_the_options()
    {
        var defaultBuilder = new ModelBuilder();
        defaultBuilder.ConfigureEquipmentManagement();
        var defaultInfo = defaultBuilder.Model.FindEntityType(typeof(EquipmentInfo))!;
        // The expected Eq prefix and null schema match the defaults in
        // EquipmentManagementDbProperties.
        Assert.Equal("EqEquipmentInfos", defaultInfo.GetTableName());
        Assert.Null(defaultInfo.GetSchema());

        var sharedBuilder = new ModelBuilder();
        sharedBuilder.ConfigureEquipmentManagement(options =>
        {
            options.TablePrefix = "Shared";
            options.Schema = "equipment";
        });
        // Two kinds are checked so the options are shown to reach more than one entity, including
        // the irregular plural Categories.
        foreach (var (entity, table) in new[] { (typeof(EquipmentInfo), "SharedEquipmentInfos"), (typeof(EquipmentCategory), "SharedEquipmentCategories") })
        {
            var entityType = sharedBuilder.Model.FindEntityType(entity)!;
            Assert.Equal(table, entityType.GetTableName());
            Assert.Equal("equipment", entityType.GetSchema());
        }

        // Casting null picks the ModelBuilder extension method, so the argument check runs on a
        // null receiver.
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null!).ConfigureEquipmentManagement());
    }
}
