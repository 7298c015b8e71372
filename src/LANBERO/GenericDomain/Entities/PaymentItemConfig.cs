/*
 * A single key with an optional value, belonging to a PaymentItem.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class PaymentItemConfig : DomainEntity
{
    public string Key { get; set; } = string.Empty;
    public string? Value { get; set; }
}
