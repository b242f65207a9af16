/*
 * Declares the equipment record entity, keyed only by a Guid, and its repository interface.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;

/// <summary>
/// An equipment record.
/// </summary>
public class EquipmentInfo : Entity<Guid>
{
}

public interface IEquipmentInfoRepository : IRepository<EquipmentInfo, Guid>
{
}
