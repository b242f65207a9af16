/*
 * Supplies the EquipmentTestRecord repository and an IncludeDetails query extension. The
 * repository is an EfCoreRepository over IEquipmentManagementDbContext keyed by Guid; its
 * WithDetailsAsync override awaits GetQueryableAsync and applies IncludeDetails, which hands the
 * query back untouched.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;

public static class EquipmentTestRecordEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentTestRecord> IncludeDetails(this IQueryable<EquipmentTestRecord> queryable, bool include = true)
    {
        // Returning early when include is false gives the same query the true path returns.
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentTestRecordRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentTestRecord, Guid>, IEquipmentTestRecordRepository
{
    public EquipmentTestRecordRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<EquipmentTestRecord>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
