/*
 * Links an admin User, by AdminId, into a UserOrganisation's Admins list.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class OrganisationAdmin : DomainEntity
{
    public Guid AdminId { get; set; }
    public User? Admin { get; set; }
    public UserOrganisation? Organisation { get; set; }
}
