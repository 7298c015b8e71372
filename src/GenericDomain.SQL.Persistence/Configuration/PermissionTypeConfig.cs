/*
 * Maps PermissionType keyed on Id, with a required Name that must be unique and an optional
 * FriendlyName, both capped at 150 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.Shared.Enums;

namespace GenericDomain.SQL.Persistence.Configuration;

public class PermissionTypeConfig : IEntityTypeConfiguration<PermissionType>
{
    public void Configure(EntityTypeBuilder<PermissionType> builder)
    {
        builder.HasKey(p => p.Id);
        builder.Property(p => p.Name).HasMaxLength(150).IsRequired();
        builder.HasIndex(p => p.Name).IsUnique();

        builder.Property(p => p.FriendlyName)
            .HasMaxLength(150);
    }
}
