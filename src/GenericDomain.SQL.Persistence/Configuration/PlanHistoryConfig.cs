/*
 * Maps PlanHistory after the base mapping, with millisecond-precision start and end dates and a
 * required BillingCycle. It also links to the recorded Plan and stores the amount as an owned
 * Money value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;
using LANBERO.Shared.Enums;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PlanHistoryConfig : EntityTypeConfiguration<PlanHistory>
{
    public override void Configure(EntityTypeBuilder<PlanHistory> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.StartDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.EndDate)
            .HasColumnType("datetimeoffset(3)");

        // Plan has no collection back to its histories, and the foreign key is named as a string
        // through nameof.
        builder.HasOne(p => p.Plan)
            .WithMany()
            .HasForeignKey(nameof(PlanHistory.PlanId));

        builder.Property(p => p.BillingCycle).IsRequired();

        builder.OwnsOne(m => m.Money, m =>
        {
            m.Property(p => p.Amount).HasColumnType("decimal").HasPrecision(18, 2);
            m.Property(p => p.Currency).HasMaxLength(3).IsRequired();
        });
    }
}
