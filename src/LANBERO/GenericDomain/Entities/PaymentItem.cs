/*
 * One option of a PaymentConfig, typed as Card or BankTransfer, with its own list of key-value
 * settings.
 */
using LANBERO.Domain.Common;
using LANBERO.Shared.Enums;

namespace LANBERO.GenericDomain.Entities;

public class PaymentItem : DomainEntity
{
    public string Name { get; set; } = string.Empty;
    public PaymentType PaymentType { get; set; }
    public ICollection<PaymentItemConfig> Config { get; set; } = new List<PaymentItemConfig>();
}
