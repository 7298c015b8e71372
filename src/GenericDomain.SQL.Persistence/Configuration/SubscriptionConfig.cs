/*
 * Maps Subscription to the Subscriptions table after the base mapping, covering payment details,
 * millisecond-precision lifecycle dates, a required billing cycle and status, and links to its
 * Plan, invoices and plan histories. A subscription both owns many PlanHistory rows and points at
 * one of them as current, so the two tables reference each other.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;
using LANBERO.Shared.Enums;

namespace GenericDomain.SQL.Persistence.Configuration;

public class SubscriptionConfig : EntityTypeConfiguration<Subscription>
{
    public override void Configure(EntityTypeBuilder<Subscription> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.PaymentRef).HasMaxLength(350);
        builder.Property(p => p.PaymentMode).HasMaxLength(30);

        builder.Property(p => p.NextBillingDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.StartDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.EndDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.UnSubscribedOn)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.TrialEndDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.TrialStartDate)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.BillingCycle).IsRequired();

        builder.Property(p => p.Status).IsRequired();

        builder.HasOne(o => o.Plan)
            .WithMany()
            .HasForeignKey(k => k.PlanId);

        // With NoAction, deleting a subscription does not remove its histories or invoices, and
        // the database rejects the delete while any of them still reference it.
        builder.HasMany(m => m.PlanHistories)
            .WithOne(o => o.Subscription)
            .HasForeignKey(k => k.SubscriptionId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(m => m.Invoices)
            .WithOne(o => o.Subscription)
            .HasForeignKey(k => k.SubscriptionId)
            .OnDelete(DeleteBehavior.NoAction);

        // Here the foreign key sits on Subscription, the reverse direction of PlanHistories, and
        // Restrict blocks deleting a history entry that a subscription still names as current.
        builder.HasOne(p => p.CurrentPlanHistory)
            .WithOne()
            .HasForeignKey<Subscription>(x => x.CurrentPlanHistoryId)
            .OnDelete(DeleteBehavior.Restrict);

        builder.ToTable("Subscriptions");
    }
}
