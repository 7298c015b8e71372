/*
 * Maps FeatureTypeItem to the FeatureTypes table. It implements IEntityTypeConfiguration directly
 * instead of using the shared base, so only the key, columns and relation listed here are
 * configured.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class FeaturesConfiguration : IEntityTypeConfiguration<FeatureTypeItem>
{
    public void Configure(EntityTypeBuilder<FeatureTypeItem> builder)
    {
        builder.HasKey(p => p.Id);
        builder.Property(p => p.Name).HasMaxLength(150).IsRequired();
        builder.Property(p => p.FeatureTypeName).HasMaxLength(250);
        builder.Property(p => p.FeatureStringFormat).HasMaxLength(250);
        builder.Property(p => p.FriendlyName).HasMaxLength(250);
        // Because this index is unique, the database rejects a second feature type with the same
        // Name.
        builder.HasIndex(p => p.Name).IsUnique();
        // One-to-many relation: each plan feature row carries a FeatureTypeId that points back to
        // its feature type.
        builder.HasMany(m => m.PlanFeatures)
            .WithOne(o => o.FeatureType)
            .HasForeignKey(f => f.FeatureTypeId);
        
        builder.ToTable("FeatureTypes");
    }
}
