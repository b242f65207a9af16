using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys
{
    public static class EquipmentCategoryEfCoreQueryableExtensions
    {
        /// <summary>
        /// Both branches return the query unchanged, so callers get no extra loading whichever flag
        /// they pass.
        /// </summary>
        public static IQueryable<EquipmentCategory> IncludeDetails(this IQueryable<EquipmentCategory> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }     
    }
}
