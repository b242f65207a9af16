/*
 * Gives Entity Framework Core data access for EquipmentName entities keyed by Guid. It uses ABP's
 * generic repository over the equipment management context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames
{
    public class EquipmentNameRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentName, Guid>, IEquipmentNameRepository
    {
        public EquipmentNameRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider) 
            : base(dbContextProvider)
        {

        }

        /// <summary>
        /// Detail queries return the base queryable with IncludeDetails applied, rather than the
        /// default.
        /// </summary>
        public override async Task<IQueryable<EquipmentName>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
