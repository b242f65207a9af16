/*
 * Extension hook for eager loading on EquipmentName queries; it returns the incoming query
 * whatever include says.
 */
using System.Linq;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;

public static class EquipmentNameEfCoreQueryableExtensions
{
    public static IQueryable<EquipmentName> IncludeDetails(this IQueryable<EquipmentName> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        // Reached when include is true; it still adds no Include calls.
        return queryable;
    }
}
