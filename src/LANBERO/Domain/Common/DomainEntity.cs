/*
 * Shared base of most entities: a Guid key, creation and change times, a Version counter and an
 * event list.
 */
namespace LANBERO.Domain.Common;

public abstract class DomainEntity
{
    public Guid Id { get; set; }
    public DateTimeOffset CreatedOn { get; set; }
    public DateTimeOffset LastModifiedOn { get; set; }
    public int Version { get; set; }
    public List<object> DomainEvents { get; } = new();
}
