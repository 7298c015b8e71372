/*
 * Key-value feature of one Plan, typed by a FeatureTypeItem; both links carry explicit keys,
 * PlanId a Guid and FeatureTypeId an int.
 */
using LANBERO.Domain.Common;

namespace LANBERO.GenericDomain.Entities;

public class PlanFeature : DomainEntity
{
    public string FeatureKey { get; set; } = string.Empty;
    public string FeatureValue { get; set; } = string.Empty;
    public Guid PlanId { get; set; }
    public Plan? Plan { get; set; }
    public int FeatureTypeId { get; set; }
    public FeatureTypeItem? FeatureType { get; set; }
}
