/*
 * Declares the EquipmentUsePart repository and its IncludeDetails query extension. The constructor
 * hands the context provider to EfCoreRepository, which resolves the current
 * IEquipmentManagementDbContext per call; WithDetailsAsync fetches that context's queryable and
 * runs it through IncludeDetails, which leaves it as is.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;

public static class EquipmentUsePartEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentUsePart> IncludeDetails(this IQueryable<EquipmentUsePart> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentUsePartRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentUsePart, Guid>, IEquipmentUsePartRepository
{
    public EquipmentUsePartRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Overrides the base details query, which ABP reads use when includeDetails is true; here it
    /// adds nothing to the plain queryable.
    /// </summary>
    public override async Task<IQueryable<EquipmentUsePart>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
