namespace Zalvotia.Ics.EquipmentManagement;

/// <summary>
/// The module's default table prefix and schema.
/// </summary>
public static class EquipmentManagementDbProperties
{
    public static string DbTablePrefix { get; set; } = "Eq";

    public static string? DbSchema { get; set; } = null;
}
