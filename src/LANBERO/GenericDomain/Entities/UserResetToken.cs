/*
 * A reset code with an expiry time, held in one User's ResetTokens.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class UserResetToken : DomainEntity
{
    public string ResetCode { get; set; } = string.Empty;
    public DateTimeOffset ExpiresOn { get; set; }
    public User? User { get; set; }
}
