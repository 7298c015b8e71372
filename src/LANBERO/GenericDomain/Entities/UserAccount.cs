/*
 * Login data for one User: activation and one-time codes, activation, notification and login
 * times, and the stored password with an optional salt. A User holds at most one, and it links
 * back to the User through UserId.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserAccount : DomainEntity
{
    public string ActivationCode { get; set; } = string.Empty;
    public string? OTPCode { get; set; }
    public DateTimeOffset? AccountActivatedOn { get; set; }
    public DateTimeOffset? EmailNotifiedOn { get; set; }
    public DateTimeOffset? LastLoginOn { get; set; }
    public string Password { get; set; } = string.Empty;
    public string? PasswordSalt { get; set; }
    public Guid UserId { get; set; }
    public User? User { get; set; }
}
