/*
 * Joins one User to one UserGroup; ModelTests expects each pair only once.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserGroupMapping : DomainEntity
{
    public UserGroup? Group { get; set; }
    public User? User { get; set; }
}
