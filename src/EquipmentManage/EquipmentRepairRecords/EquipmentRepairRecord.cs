using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;

/// <summary>
/// A repair record of a piece of equipment.
/// </summary>
public class EquipmentRepairRecord : Entity<Guid>
{
}

public interface IEquipmentRepairRecordRepository : IRepository<EquipmentRepairRecord, Guid>
{
}
