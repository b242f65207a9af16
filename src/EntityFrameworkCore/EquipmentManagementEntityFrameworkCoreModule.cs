/*
 * ABP module that wires the equipment-management data layer into dependency injection. Its
 * DependsOn attributes make the domain module, ABP's EF Core module and the staff-management EF
 * Core module configure first; ConfigureServices then registers EquipmentManagementDbContext and
 * binds each entity to its own repository class.
 */
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;



/// <summary>
/// ABP loads the modules listed in both DependsOn attributes before this one.
/// </summary>
[DependsOn(
        typeof(EquipmentManagementDomainModule),
        typeof(AbpEntityFrameworkCoreModule)
    )]
[DependsOn(typeof(StaffManagementEntityFrameworkCoreModule))]
public class EquipmentManagementEntityFrameworkCoreModule : AbpModule
{

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Registers the context with ABP so repositories and units of work can obtain it.
        context.Services.AddAbpDbContext<EquipmentManagementDbContext>(options =>
        {

            // Each entry makes the entity's generic repository resolve to the named class instead
            // of ABP's default one.
            options.AddRepository<EquipmentCategory, EquipmentCategoryRepository>();
            options.AddRepository<EquipmentSource, EquipmentSourceRepository>();
            options.AddRepository<EquipmentUsePart, EquipmentUsePartRepository>();
            options.AddRepository<EquipmentName, EquipmentNameRepository>();
            options.AddRepository<EquipmentInfo, EquipmentInfoRepository>();
            options.AddRepository<EquipmentRepairRecord, EquipmentRepairRecordRepository>();
            options.AddRepository<EquipmentTestRecord, EquipmentTestRecordRepository>();
            options.AddRepository<EquipmentInOutRecord, EquipmentInOutRecordRepository>();
        });
    }
}
