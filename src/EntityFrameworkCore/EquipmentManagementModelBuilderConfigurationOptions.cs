/*
 * Model-builder options type for this module, carrying the table prefix and schema that
 * ConfigureEquipmentManagement applies to every entity it maps.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;

using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
using Volo.Abp.Modularity;
using System.Linq.Expressions;

namespace Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;


public class EquipmentManagementModelBuilderConfigurationOptions : AbpModelBuilderConfigurationOptions
{
    /// <summary>
    /// Defaults give no prefix and a null schema, which leaves tables in the database's default
    /// schema; ConfigureEquipmentManagement passes DbTablePrefix and DbSchema instead, and
    /// optionsAction may override them.
    /// </summary>
    public EquipmentManagementModelBuilderConfigurationOptions(string tablePrefix = "", string? schema = null)
        : base(
            tablePrefix,
            schema)
    {
    }
}
