/*
 * Maps PaymentItem to the PaymentOptions table with a required 150-character Name and with
 * PaymentType mapped by convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;
using LANBERO.Shared.Enums;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PaymentItemConfiguration : EntityTypeConfiguration<PaymentItem>
{
    public override void Configure(EntityTypeBuilder<PaymentItem> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.Name).HasMaxLength(150).IsRequired();

        builder.Property(p => p.PaymentType);

        // Every config row must belong to an item, and deleting an item does not cascade to them.
        builder.HasMany(m => m.Config)
            .WithOne().IsRequired().OnDelete(DeleteBehavior.NoAction);

        builder.ToTable("PaymentOptions");
    }
}
