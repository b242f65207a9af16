/*
 * Extension hook for adding related-data loading to EquipmentCategory queries; as written, it
 * hands back the query it receives whatever include says.
 */
using System.Linq;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;

public static class EquipmentCategoryEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentCategory> IncludeDetails(this IQueryable<EquipmentCategory> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        // The true path adds no Include calls, matching the false path.
        return queryable;
    }
}
