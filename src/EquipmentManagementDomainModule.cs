using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EquipmentManagement;

/// <summary>
/// The domain layer of the equipment-management module: its entities and repository interfaces.
/// </summary>
public class EquipmentManagementDomainModule : AbpModule
{
}
