using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;

/// <summary>
/// A test record of a piece of equipment.
/// </summary>
public class EquipmentTestRecord : Entity<Guid>
{
}

public interface IEquipmentTestRecordRepository : IRepository<EquipmentTestRecord, Guid>
{
}
