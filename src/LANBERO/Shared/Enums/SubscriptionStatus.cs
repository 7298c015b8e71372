/*
 * A Subscription's state: trial, active or unsubscribed.
 */
namespace LANBERO.Shared.Enums;

public enum SubscriptionStatus
{
    Trial,
    Active,
    UnSubscribed
}
