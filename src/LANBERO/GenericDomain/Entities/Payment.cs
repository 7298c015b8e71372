/*
 * A payment of a Money amount under a reference string; ModelTests expects a second Payment with
 * the same PaymentRef to be refused.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;

namespace LANBERO.GenericDomain.Entities;

public class Payment : DomainEntity
{
    public Money Charge { get; set; } = new();
    public string PaymentRef { get; set; } = string.Empty;
    public DateTimeOffset PaymentDate { get; set; }
    public Subscription? Subscription { get; set; }
    public Plan? Plan { get; set; }
}
