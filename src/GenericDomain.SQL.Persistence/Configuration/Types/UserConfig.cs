/*
 * Maps User to the Users table with required first and last names, each indexed alone and as a
 * pair. The email value object is stored inline with a unique index.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.Domain.ValueObjects;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserConfig : EntityTypeConfiguration<User>
    {
        public override void Configure(EntityTypeBuilder<User> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.FirstName).HasMaxLength(150).IsRequired();
            builder.Property(p => p.LastName).HasMaxLength(150).IsRequired();

            // OwnsOne flattens the owned value object into the Users row instead of a separate
            // table. HasColumnName keeps the column named EmailAddress rather than a prefixed
            // default name.
            builder.OwnsOne(p => p.EmailAddress, m =>
            {
                m.Property(p => p.Address).HasColumnName("EmailAddress").HasMaxLength(150).IsRequired();
                m.HasIndex(i => i.Address).IsUnique();
            });

            builder.HasIndex(i => i.FirstName);
            builder.HasIndex(i => i.LastName);
            builder.HasIndex(i => new { i.FirstName, i.LastName });

            // This declares the same one-to-one link as UserAccountConfig, with the UserId key
            // held on the account side.
            builder.HasOne(o => o.UserAccount)
                .WithOne(o => o.User)
                .HasForeignKey<UserAccount>(o => o.UserId);

            builder.ToTable("Users");
        }
    }
}
