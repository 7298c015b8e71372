/*
 * Shared EF Core mapping base for DomainEntity types. Subclasses call base.Configure first and
 * then add their own columns, relations and table name on the same builder.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.Domain.Common;

namespace GenericDomain.SQL.Persistence.Configuration;

public abstract class EntityTypeConfiguration<T> : IEntityTypeConfiguration<T> where T : DomainEntity
{
    public virtual void Configure(EntityTypeBuilder<T> builder)
    {
        builder.HasKey(k => k.Id);
        builder.Property(p => p.CreatedOn).HasColumnType("datetimeoffset(3)");
        builder.Property(p => p.LastModifiedOn).HasColumnType("datetimeoffset(3)");
        // EF Core adds Version to the WHERE clause of updates and deletes, and throws a
        // concurrency exception when no row matches.
        builder.Property(p => p.Version).IsConcurrencyToken();
        builder.Ignore(p => p.DomainEvents);
    }
}
