/*
 * An organisation with its users and admins, plus an optional location, an optional subscription,
 * a webhook key and an external id. ParentOrganisation and Clients link organisations into a tree.
 * ModelTests expects that removing an organisation also removes its users, and it saves two
 * organisations with the same name without error.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;

namespace LANBERO.GenericDomain.Entities;

public class UserOrganisation : DomainEntity
{
    public string Name { get; set; } = string.Empty;
    public Location? Location { get; set; }
    public string? WebHookApiKey { get; set; }
    public string? ExternalUserId { get; set; }
    public ICollection<User> Users { get; set; } = new List<User>();
    public ICollection<OrganisationAdmin> Admins { get; set; } = new List<OrganisationAdmin>();
    public Subscription? Subscription { get; set; }
    public UserOrganisation? ParentOrganisation { get; set; }
    public ICollection<UserOrganisation> Clients { get; set; } = new List<UserOrganisation>();
}
