/*
 * A person in one organisation, with a name, an Email, an optional account, and lists of role
 * mappings, group mappings and reset tokens. Roles and groups are reached only through mapping
 * rows. ModelTests expects a second User with the same email in the same organisation to be
 * refused.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;

namespace LANBERO.GenericDomain.Entities;

public class User : DomainEntity
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public Email EmailAddress { get; set; } = new();
    public UserAccount? UserAccount { get; set; }
    public Guid OrganisationId { get; set; }
    public UserOrganisation? Organisation { get; set; }
    public ICollection<UserGroupMapping> UserGroups { get; set; } = new List<UserGroupMapping>();
    public ICollection<UserRoleMapping> UserRoles { get; set; } = new List<UserRoleMapping>();
    public ICollection<UserResetToken> ResetTokens { get; set; } = new List<UserResetToken>();
}
