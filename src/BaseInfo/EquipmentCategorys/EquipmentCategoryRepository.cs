/*
 * Gives Entity Framework Core data access for EquipmentCategory entities keyed by Guid. It reuses
 * ABP's generic repository through the equipment management context supplied by the injected
 * provider.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys
{
    public class EquipmentCategoryRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentCategory, Guid>, IEquipmentCategoryRepository
    {
        public EquipmentCategoryRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider) 
            : base(dbContextProvider)
        {

        }

        /// <summary>
        /// WithDetailsAsync calls go to the base queryable with the IncludeDetails extension
        /// applied.
        /// </summary>
        public override async Task<IQueryable<EquipmentCategory>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
