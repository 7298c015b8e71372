/*
 * Named role with an int key, outside DomainEntity, that collects its permissions and the mapping
 * rows that attach it to groups and to users.
 */
namespace LANBERO.GenericDomain.Entities;

public class UserRole
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? FriendlyName { get; set; }
    public ICollection<RolePermission> Permissions { get; set; } = new List<RolePermission>();
    public ICollection<UserGroupRoleMapping> Groups { get; set; } = new List<UserGroupRoleMapping>();
    public ICollection<UserRoleMapping> Users { get; set; } = new List<UserRoleMapping>();
}
