/*
 * Holds the EquipmentRepairRecord repository and its IncludeDetails extension. The repository
 * inherits CRUD from EfCoreRepository over IEquipmentManagementDbContext with Guid keys and
 * overrides only the details query, which passes the base queryable through IncludeDetails; that
 * extension adds no Include calls, so detailed and plain reads fetch the same data.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;

public static class EquipmentRepairRecordEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentRepairRecord> IncludeDetails(this IQueryable<EquipmentRepairRecord> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentRepairRecordRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentRepairRecord, Guid>, IEquipmentRepairRecordRepository
{
    /// <summary>
    /// The provider supplies the context of the active unit of work on each access.
    /// </summary>
    public EquipmentRepairRecordRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<EquipmentRepairRecord>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
