/*
 * Defines the database context contract for equipment management, with one DbSet per entity type.
 * These cover base information (categories, sources, use parts, names) and equipment records
 * (info, repairs, tests, in/out movements). Repositories target this interface rather than a
 * concrete context and obtain it through an IDbContextProvider.
 */
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore
{
    /// <summary>
    /// ABP resolves the connection string registered under the name EquipmentManagement for any
    /// context implementing this interface.
    /// </summary>
    [ConnectionStringName("EquipmentManagement")]
    public interface IEquipmentManagementDbContext : IEfCoreDbContext
    {
        DbSet<EquipmentCategory> EquipmentCategories { get; set; }

        DbSet<EquipmentSource> EquipmentSources { get; set; }

        DbSet<EquipmentUsePart> EquipmentUseParts { get; set; }

        DbSet<EquipmentName> EquipmentNames { get; set; }


        DbSet<EquipmentInfo> EquipmentInfos { get; set; }

        DbSet<EquipmentRepairRecord> EquipmentRepairRecords { get; set; }
        DbSet<EquipmentTestRecord> EquipmentTestRecords { get; set; }

        DbSet<EquipmentInOutRecord> EquipmentInOutRecords { get; set; }
    }
}
