using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;

/// <summary>
/// A check-in or check-out record of a piece of equipment.
/// </summary>
public class EquipmentInOutRecord : Entity<Guid>
{
}

public interface IEquipmentInOutRecordRepository : IRepository<EquipmentInOutRecord, Guid>
{
}
