/*
 * Declares the equipment category entity, keyed only by a Guid, and its repository interface.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;

/// <summary>
/// An equipment category.
/// </summary>
public class EquipmentCategory : Entity<Guid>
{
}

public interface IEquipmentCategoryRepository : IRepository<EquipmentCategory, Guid>
{
}
