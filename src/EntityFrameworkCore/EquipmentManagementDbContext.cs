/*
 * EF Core context for the equipment-management module, exposing eight entity sets and delegating
 * all table mapping to ConfigureEquipmentManagement. ABP picks its connection string by name,
 * builds the model through OnModelCreating, and repositories reach the context through
 * IEquipmentManagementDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;

using Volo.Abp.EntityFrameworkCore;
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
/// ABP uses the connection string registered under EquipmentManagement for this context.
/// </summary>
[ConnectionStringName("EquipmentManagement")]
public class EquipmentManagementDbContext : AbpDbContext<EquipmentManagementDbContext>, IEquipmentManagementDbContext
{
    
    #region Entities from the modules
    
    /// <summary>
    /// Set names here are separate from table names, which come from ConfigureEquipmentManagement.
    /// </summary>
    public DbSet<EquipmentCategory> EquipmentCategories { get; set; }
    public DbSet<EquipmentSource> EquipmentSources { get; set; }
    public DbSet<EquipmentUsePart> EquipmentUseParts { get; set; }
    public DbSet<EquipmentName> EquipmentNames { get; set; }
    public DbSet<EquipmentInfo> EquipmentInfos { get; set; }
    public DbSet<EquipmentRepairRecord> EquipmentRepairRecords { get; set; }
    public DbSet<EquipmentTestRecord> EquipmentTestRecords { get; set; }
    public DbSet<EquipmentInOutRecord> EquipmentInOutRecords { get; set; }
    #endregion

    public EquipmentManagementDbContext(DbContextOptions<EquipmentManagementDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Runs ABP's own model setup first so the module mappings below build on it.
        base.OnModelCreating(builder);

        // Called without optionsAction, so tables get DbTablePrefix and DbSchema.
        builder.ConfigureEquipmentManagement();
    }
}
