/*
 * Named group linked to users through UserGroupMapping rows and to roles through
 * UserGroupRoleMapping rows.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserGroup : DomainEntity
{
    public string GroupName { get; set; } = string.Empty;
    public ICollection<UserGroupMapping> Users { get; set; } = new List<UserGroupMapping>();
    public ICollection<UserGroupRoleMapping> Roles { get; set; } = new List<UserGroupRoleMapping>();
}
