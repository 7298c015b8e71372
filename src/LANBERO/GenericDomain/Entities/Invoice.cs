/*
 * One bill for an organisation under a subscription, charging a Money amount, with dates for the
 * billed cycle, invoicing, due time and an optional PaidOn. Each link to a PlanHistory,
 * UserOrganisation and Subscription has an explicit Guid key beside its navigation. ModelTests
 * expects PlanHistoryId to match the subscription's current history.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;

namespace LANBERO.GenericDomain.Entities;

public class Invoice : DomainEntity
{
    public string InvoiceDescription { get; set; } = string.Empty;
    public Money Charge { get; set; } = new();
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }
    public DateTimeOffset InvoiceDate { get; set; }
    public DateTimeOffset BillingCycleStart { get; set; }
    public DateTimeOffset BillingCycleEnd { get; set; }
    public DateTimeOffset DueOn { get; set; }
    public DateTimeOffset? PaidOn { get; set; }
    public Guid PlanHistoryId { get; set; }
    public PlanHistory? PlanHistory { get; set; }
    public Guid OrganisationId { get; set; }
    public UserOrganisation? Organisation { get; set; }
    public Guid SubscriptionId { get; set; }
    public Subscription? Subscription { get; set; }
}
