/*
 * Key-value setting row in which every field is optional, with a SettingId string beside the Guid
 * key.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class SiteSettings : DomainEntity
{
    public string? SettingId { get; set; }
    public string? Key { get; set; }
    public string? Value { get; set; }
}
