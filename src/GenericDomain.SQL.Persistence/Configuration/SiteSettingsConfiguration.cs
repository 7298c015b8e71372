/*
 * Maps SiteSettings after the base mapping and only caps string lengths, with SettingId and Key at
 * 250 characters and Value at 350; no table name is set here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class SiteSettingsConfiguration : EntityTypeConfiguration<SiteSettings>
{
    public override void Configure(EntityTypeBuilder<SiteSettings> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.SettingId)
            .HasMaxLength(250);

        builder.Property(p => p.Key)
            .HasMaxLength(250);

        builder.Property(p => p.Value)
            .HasMaxLength(350);
    }
}
