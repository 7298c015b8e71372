/*
 * An amount paired with a currency string, used on plans, histories, invoices and payments.
 */
namespace LANBERO.Domain.ValueObjects;

public class Money
{
    public decimal Amount { get; set; }
    public string Currency { get; set; } = string.Empty;
}
