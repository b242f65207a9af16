using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;

/// <summary>
/// A source that equipment comes from.
/// </summary>
public class EquipmentSource : Entity<Guid>
{
}

public interface IEquipmentSourceRepository : IRepository<EquipmentSource, Guid>
{
}
