// Stand-in for the staff-management module's EF Core layer, which the equipment-management module
// depends on; nothing of staff management is used here.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

public class StaffManagementEntityFrameworkCoreModule : AbpModule
{
}
