/*
 * Pairs an EquipmentSource query extension with an EF Core repository over
 * IEquipmentManagementDbContext keyed by Guid. The repository's details query takes the context's
 * queryable from GetQueryableAsync and passes it through IncludeDetails, which returns it
 * unchanged, so detailed and plain reads load the same data.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;

public static class EquipmentSourceEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentSource> IncludeDetails(this IQueryable<EquipmentSource> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentSourceRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentSource, Guid>, IEquipmentSourceRepository
{
    public EquipmentSourceRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// ABP's GetAsync and GetListAsync with includeDetails true build their query from this
    /// override.
    /// </summary>
    public override async Task<IQueryable<EquipmentSource>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
