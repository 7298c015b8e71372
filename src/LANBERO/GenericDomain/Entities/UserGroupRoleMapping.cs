/*
 * Joins one UserRole to one UserGroup; ModelTests expects each pair only once.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserGroupRoleMapping : DomainEntity
{
    public UserRole? Role { get; set; }
    public UserGroup? Group { get; set; }
}
