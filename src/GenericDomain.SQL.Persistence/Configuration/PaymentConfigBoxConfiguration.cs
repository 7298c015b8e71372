/*
 * Maps PaymentConfigBox to its own table with millisecond-precision timestamps and with
 * PaymentName and Data columns that are required and length-capped.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PaymentConfigBoxConfiguration : IEntityTypeConfiguration<PaymentConfigBox>
{
    public void Configure(EntityTypeBuilder<PaymentConfigBox> builder)
    {
        ConfigureEntity(builder);
    }

    /// <summary>
    /// Accepts PaymentConfigBox or any subtype, so a derived entity's builder can reuse this
    /// mapping; Configure passes its own builder through.
    /// </summary>
    public static void ConfigureEntity<T>(EntityTypeBuilder<T> builder) where T : PaymentConfigBox
    {
        builder.HasKey(k => k.Id);
        builder.Property(p => p.CreatedOn)
            .HasColumnType("datetimeoffset(3)");

        builder.Property(p => p.LastModifiedOn)
            .HasColumnType("datetimeoffset(3)");

        // EF Core adds Version's original value to the UPDATE and DELETE conditions, so the save
        // fails if another writer changed the row first.
        builder.Property(p => p.Version)
            .IsConcurrencyToken();

        builder.Property(p => p.PaymentName)
            .HasMaxLength(150)
            .IsRequired();

        builder.Property(p => p.Data)
            .HasMaxLength(500)
            .IsRequired();

        builder.ToTable("PaymentConfigBox");
    }
}
