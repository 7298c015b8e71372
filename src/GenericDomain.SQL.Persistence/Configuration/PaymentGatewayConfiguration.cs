/*
 * Maps PaymentConfig to the PaymentGateways table after the base mapping. It caps text lengths and
 * indexes both Name and PaymentGateWayName for lookups, and neither index is unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PaymentGatewayConfiguration : EntityTypeConfiguration<PaymentConfig>
{
    public override void Configure(EntityTypeBuilder<PaymentConfig> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.Name).HasMaxLength(150);
        builder.HasIndex(p => p.Name);
        builder.HasIndex(p => p.PaymentGateWayName);

        builder.Property(p => p.PaymentGateWayName)
            .HasMaxLength(100);

        builder.Property(p => p.Data)
            .HasMaxLength(600);

        builder.Property(p => p.Description)
            .HasMaxLength(350);

        // Options carry the foreign key back to their gateway, and no navigation from an option to
        // its gateway is configured.
        builder.HasMany(m => m.PaymentOptions)
            .WithOne();
        builder.ToTable("PaymentGateways");
    }
}
