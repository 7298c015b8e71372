/*
 * Location string of an import file, tied to one UserOrganisation.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserImportFile : DomainEntity
{
    public string FileLocation { get; set; } = string.Empty;
    public UserOrganisation? Organisation { get; set; }
}
