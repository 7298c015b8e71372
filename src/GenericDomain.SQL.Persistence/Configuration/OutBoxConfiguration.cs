/*
 * Maps IntegrationOutBox rows to OutBoxIntegrationEvents. Configure only forwards to the generic
 * static ConfigureEntity, which can also be applied to types derived from IntegrationOutBox.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.Domain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class OutBoxConfiguration : IEntityTypeConfiguration<IntegrationOutBox>
{
    public void Configure(EntityTypeBuilder<IntegrationOutBox> builder)
    {
        ConfigureEntity(builder);
    }

    public static void ConfigureEntity<T>(EntityTypeBuilder<T> builder) where T : IntegrationOutBox
    {
        builder.HasKey(k => k.Id);
        builder.Property(p => p.CreatedOn).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.LastModifiedOn).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.LastAttemptOn).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.Version).IsConcurrencyToken();
        builder.Property(p => p.EventName).HasMaxLength(150).IsRequired();
        builder.Property(p => p.Data).HasMaxLength(500).IsRequired();
        // These indexes support filtering by Attempts and Completed together or separately, and by
        // LastAttemptOn.
        builder.HasIndex(i => new { i.Attempts, i.Completed });
        builder.HasIndex(i => i.Attempts);
        builder.HasIndex(i => i.Completed);
        builder.HasIndex(i => i.LastAttemptOn);
        builder.ToTable("OutBoxIntegrationEvents");
    }
}
