/*
 * Host module that loads the equipment-management EF Core module and has every DbContext
 * configured through ABP's options use SQLite. Each context uses the connection string resolved
 * for it.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.EquipmentManagement.Example;

/// <summary>
/// The host's part: loads the module and stores its data in SQLite.
/// </summary>
[DependsOn(typeof(EquipmentManagementEntityFrameworkCoreModule))]
public class EquipmentManagementExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
        {
            options.Configure(configurationContext =>
            {
                // This callback runs each time a context's options are built. If no connection
                // string was found, ConnectionString is null here.
                configurationContext.DbContextOptions.UseSqlite(configurationContext.ConnectionString);
            });
        });
    }
}
