/*
 * Defines the EquipmentInfo repository and the IncludeDetails extension it relies on. The
 * repository is EF Core-backed, keyed by Guid, and gets its context from the injected provider;
 * WithDetailsAsync feeds the base queryable through IncludeDetails, which returns it unmodified.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;

public static class EquipmentInfoEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentInfo> IncludeDetails(this IQueryable<EquipmentInfo> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentInfoRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentInfo, Guid>, IEquipmentInfoRepository
{
    public EquipmentInfoRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Used by ABP reads with includeDetails true; the result equals GetQueryableAsync's query.
    /// </summary>
    public override async Task<IQueryable<EquipmentInfo>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
