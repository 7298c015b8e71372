/*
 * Standalone row of a payment name and a Data string, with its own key, timestamps and Version
 * outside DomainEntity.
 */
namespace LANBERO.GenericDomain.Entities;

public class PaymentConfigBox
{
    public Guid Id { get; set; }
    public DateTimeOffset CreatedOn { get; set; }
    public DateTimeOffset LastModifiedOn { get; set; }
    public int Version { get; set; }
    public string PaymentName { get; set; } = string.Empty;
    public string Data { get; set; } = string.Empty;
}
