/*
 * Maps Plan to the Plans table after the base mapping, with a required Name and Description. It
 * also has two owned prices, monthly and yearly, each stored as amount and currency columns in the
 * plan row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PlanConfig : EntityTypeConfiguration<Plan>
{
    public override void Configure(EntityTypeBuilder<Plan> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.Description).HasMaxLength(250).IsRequired();
        builder.Property(p => p.Name).HasMaxLength(150).IsRequired();

        // Each OwnsOne gets its own set of columns, so MonthlyPrice and YearlyPrice never share
        // columns, and each currency is limited to three characters.
        builder.OwnsOne(m => m.MonthlyPrice, m =>
        {
            m.Property(p => p.Amount).HasColumnType("decimal").HasPrecision(18, 2);
            m.Property(p => p.Currency).HasMaxLength(3).IsRequired();
        });

        builder.OwnsOne(m => m.YearlyPrice, m =>
        {
            m.Property(p => p.Amount).HasColumnType("decimal").HasPrecision(18, 2);
            m.Property(p => p.Currency).HasMaxLength(3).IsRequired();
        });

        builder.HasIndex(p => p.Name).IsUnique();

        builder.ToTable("Plans");
    }
}
