/*
 * Named gateway setup with a free-form Data string, owning PaymentItem options that carry their
 * own key-value settings.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class PaymentConfig : DomainEntity
{
    public string? Name { get; set; }
    public string? PaymentGateWayName { get; set; }
    public string? Data { get; set; }
    public string? Description { get; set; }
    public ICollection<PaymentItem> PaymentOptions { get; set; } = new List<PaymentItem>();
}
