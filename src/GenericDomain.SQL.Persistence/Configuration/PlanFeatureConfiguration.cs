/*
 * Maps PlanFeature as the link between a Plan and a FeatureType, holding a required key and value.
 * Both relationships are reachable from the parent side through each parent's PlanFeatures
 * collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PlanFeatureConfiguration : EntityTypeConfiguration<PlanFeature>
{
    public override void Configure(EntityTypeBuilder<PlanFeature> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.FeatureKey).HasMaxLength(200).IsRequired();
        builder.Property(p => p.FeatureValue).HasMaxLength(100).IsRequired();

        builder.HasOne(p => p.Plan)
            .WithMany(m => m.PlanFeatures)
            .HasForeignKey(f => f.PlanId);

        builder.HasOne(p => p.FeatureType)
            .WithMany(m => m.PlanFeatures)
            .HasForeignKey(f => f.FeatureTypeId);

        // A plan may list the same feature type more than once only under different FeatureKey
        // values, and a repeat of all three fails on insert.
        builder.HasIndex(i => new { i.PlanId, i.FeatureTypeId, i.FeatureKey })
            .IsUnique();
    }
}
