/*
 * How a PaymentItem is paid: by card or by bank transfer.
 */
namespace LANBERO.Shared.Enums;

public enum PaymentType
{
    Card,
    BankTransfer
}
