/*
 * A plan with monthly and yearly Money prices and its PlanFeature rows; ModelTests expects two
 * plans with the same Name to be refused.
 */
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;

namespace LANBERO.GenericDomain.Entities;

public class Plan : DomainEntity
{
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public Money MonthlyPrice { get; set; } = new();
    public Money YearlyPrice { get; set; } = new();
    public ICollection<PlanFeature> PlanFeatures { get; set; } = new List<PlanFeature>();
}
