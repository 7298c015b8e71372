/*
 * Stored outgoing event with a name and a Data string, plus an attempt count, a last-attempt time
 * and a Completed flag; it keeps its own key and timestamps rather than deriving from
 * DomainEntity.
 */
namespace LANBERO.Domain.Entities;

public class IntegrationOutBox
{
    public Guid Id { get; set; }
    public DateTimeOffset CreatedOn { get; set; }
    public DateTimeOffset LastModifiedOn { get; set; }
    public DateTimeOffset? LastAttemptOn { get; set; }
    public int Version { get; set; }
    public string EventName { get; set; } = string.Empty;
    public string Data { get; set; } = string.Empty;
    public int Attempts { get; set; }
    public bool Completed { get; set; }
}
