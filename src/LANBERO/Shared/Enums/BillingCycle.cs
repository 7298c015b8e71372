/*
 * Monthly or yearly billing, used by Subscription and PlanHistory.
 */
namespace LANBERO.Shared.Enums;

public enum BillingCycle
{
    Monthly,
    Yearly
}
