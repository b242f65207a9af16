/*
 * Declares the equipment name entity, keyed only by a Guid, and its repository interface.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;

/// <summary>
/// An equipment name.
/// </summary>
public class EquipmentName : Entity<Guid>
{
}

public interface IEquipmentNameRepository : IRepository<EquipmentName, Guid>
{
}
