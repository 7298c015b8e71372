/*
 * An organisation's subscription to one Plan, with its billing cycle, status, start, trial and end
 * dates, and the payment reference and mode. PlanHistories holds every period, and
 * CurrentPlanHistoryId, null until set, points at one of them. ModelTests saves the subscription
 * with its history first and assigns CurrentPlanHistory in a second SaveChanges, because the two
 * rows refer to each other. Invoices lists the bills issued under it.
 */
using LANBERO.Domain.Common;
using LANBERO.Shared.Enums;

namespace LANBERO.GenericDomain.Entities;

public class Subscription : DomainEntity
{
    public string? PaymentRef { get; set; }
    public string? PaymentMode { get; set; }
    public DateTimeOffset? NextBillingDate { get; set; }
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }
    public DateTimeOffset? UnSubscribedOn { get; set; }
    public DateTimeOffset? TrialStartDate { get; set; }
    public DateTimeOffset? TrialEndDate { get; set; }
    public BillingCycle BillingCycle { get; set; }
    public SubscriptionStatus Status { get; set; }
    public Guid PlanId { get; set; }
    public Plan? Plan { get; set; }
    public UserOrganisation? Organisation { get; set; }
    public Guid? CurrentPlanHistoryId { get; set; }
    public PlanHistory? CurrentPlanHistory { get; set; }
    public ICollection<PlanHistory> PlanHistories { get; set; } = new List<PlanHistory>();
    public ICollection<Invoice> Invoices { get; set; } = new List<Invoice>();
}
