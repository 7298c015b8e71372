/*
 * A period during which a Subscription ran on one Plan, with its billing cycle and price and a
 * nullable EndDate. A Subscription points at one of these as its current history, and invoices
 * reference one by PlanHistoryId.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;
using LANBERO.Shared.Enums;

namespace LANBERO.GenericDomain.Entities;

public class PlanHistory : DomainEntity
{
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }
    public BillingCycle BillingCycle { get; set; }
    public Money Money { get; set; } = new();
    public Guid PlanId { get; set; }
    public Plan? Plan { get; set; }
    public Guid SubscriptionId { get; set; }
    public Subscription? Subscription { get; set; }
}
