using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;

/// <summary>
/// A location where equipment is used.
/// </summary>
public class EquipmentUsePart : Entity<Guid>
{
}

public interface IEquipmentUsePartRepository : IRepository<EquipmentUsePart, Guid>
{
}
