/*
 * Maps PaymentItemConfig key-value rows to PaymentItemKeyValues on top of the shared base mapping.
 * Key is required and capped at 150 characters, and Value is capped at 250.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PaymentItemConfigConfiguration:EntityTypeConfiguration<PaymentItemConfig>
{
    public override void Configure(EntityTypeBuilder<PaymentItemConfig> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.Key).IsRequired().HasMaxLength(150);
        builder.Property(p => p.Value).HasMaxLength(250);
        builder.ToTable("PaymentItemKeyValues");
    }
}
