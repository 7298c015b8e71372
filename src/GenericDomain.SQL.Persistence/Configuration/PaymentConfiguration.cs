/*
 * Maps Payment to the Payments table after the shared base mapping, with Charge stored inline as
 * amount and currency columns. Each payment links to a Subscription and a Plan, and PaymentRef is
 * unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.Domain.ValueObjects;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PaymentConfiguration : EntityTypeConfiguration<Payment>
{
    public override void Configure(EntityTypeBuilder<Payment> builder)
    {
        base.Configure(builder);
        // OwnsOne puts Charge's fields in the Payments row rather than in a separate table, and
        // precision 18,2 keeps two decimal places.
        builder.OwnsOne(p => p.Charge, m =>
        {
            m.Property(p => p.Amount).HasColumnType("decimal").HasPrecision(18, 2);
            m.Property(p => p.Currency).HasMaxLength(3).IsRequired();
        });

        builder.Property(p => p.PaymentRef).HasMaxLength(250).IsRequired();

        builder.Property(p => p.PaymentDate)
            .HasColumnType("datetimeoffset(3)");

        // Deleting a Subscription does not cascade to its payments.
        builder.HasOne(p => p.Subscription)
            .WithMany()
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(p => p.Plan)
            .WithMany();

        builder.HasIndex(p => p.PaymentRef).IsUnique();

        builder.ToTable("Payments");
    }
}
