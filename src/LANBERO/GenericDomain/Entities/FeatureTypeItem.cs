/*
 * Named feature kind that has an int key rather than DomainEntity's Guid key; each PlanFeature
 * points at one through FeatureTypeId.
 */
namespace LANBERO.GenericDomain.Entities;

public class FeatureTypeItem
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? FeatureTypeName { get; set; }
    public string? FeatureStringFormat { get; set; }
    public string? FriendlyName { get; set; }
    public ICollection<PlanFeature> PlanFeatures { get; set; } = new List<PlanFeature>();
}
