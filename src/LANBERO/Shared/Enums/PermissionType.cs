/*
 * Named permission with an int key, referenced by RolePermission rows.
 */
namespace LANBERO.Shared.Enums;

public class PermissionType
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? FriendlyName { get; set; }
}
