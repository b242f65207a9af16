/*
 * Repository and query extension for EquipmentInOutRecord, Guid-keyed over
 * IEquipmentManagementDbContext. Reads that want details call WithDetailsAsync, which awaits the
 * context's queryable and passes it to IncludeDetails; since that method returns its input on both
 * branches, detail queries carry no extra joins.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;

public static class EquipmentInOutRecordEfCoreQueryableExtensions
{
    /// <summary>
    /// include defaults to true, yet both returns yield the input query.
    /// </summary>
    public static IQueryable<EquipmentInOutRecord> IncludeDetails(this IQueryable<EquipmentInOutRecord> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}

public class EquipmentInOutRecordRepository : EfCoreRepository<IEquipmentManagementDbContext, EquipmentInOutRecord, Guid>, IEquipmentInOutRecordRepository
{
    public EquipmentInOutRecordRepository(IDbContextProvider<IEquipmentManagementDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<EquipmentInOutRecord>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
