/*
 * Joins a User to a UserRole by RoleId; each pair is expected only once.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserRoleMapping : DomainEntity
{
    public int RoleId { get; set; }
    public UserRole? Role { get; set; }
    public User? User { get; set; }
}
