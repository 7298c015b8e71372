/*
 * Holds one email address; ModelTests reads it back with its User.
 */
namespace LANBERO.Domain.ValueObjects;

public class Email
{
    public string Address { get; set; } = string.Empty;
}
