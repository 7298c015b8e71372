/*
 * Maps Invoice to the Invoices table on top of the shared base mapping. Its Charge is stored as an
 * owned amount-and-currency value, and each of its dates is stored as datetimeoffset with
 * millisecond precision.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class InvoiceConfig : EntityTypeConfiguration<Invoice>
{
    public override void Configure(EntityTypeBuilder<Invoice> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.InvoiceDescription).IsRequired().HasMaxLength(300);
        // Owned type: Amount and Currency become columns of the Invoices row itself, not a
        // separate table.
        builder.OwnsOne(p => p.Charge, m =>
        {
            // Precision 18 and scale 2 allow two digits after the point and up to sixteen before
            // it.
            m.Property(p => p.Amount).HasColumnType("decimal").HasPrecision(18, 2);
            m.Property(p => p.Currency).HasMaxLength(3).IsRequired();
            m.WithOwner();
        });
        builder.Property(p => p.StartDate).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.EndDate).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.InvoiceDate).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.BillingCycleEnd).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.BillingCycleStart).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.DueOn).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.PaidOn).HasColumnType("datetimeoffset(3)");
        // PlanHistory and Organisation are many-to-one with no navigation back from those
        // entities, keyed by the explicit PlanHistoryId and OrganisationId properties.
        builder.HasOne(p=>p.PlanHistory).WithMany().HasForeignKey(k=>k.PlanHistoryId);
        builder.HasOne(o=>o.Organisation).WithMany().HasForeignKey(k=>k.OrganisationId);
        builder.ToTable("Invoices");
    }
}
