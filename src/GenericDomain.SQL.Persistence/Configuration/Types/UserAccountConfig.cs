/*
 * Maps the UserAccount entity for Entity Framework Core. After the shared base setup it sets
 * column lengths, nullability and datetimeoffset(3) column types, and indexes the activation and
 * one-time codes. It also links each account one-to-one to its User through UserId.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserAccountConfig : EntityTypeConfiguration<UserAccount>
    {
        public override void Configure(EntityTypeBuilder<UserAccount> builder)
        {
            base.Configure(builder);

            // The unique index stops two accounts from holding the same activation code, so
            // inserting a duplicate fails at the database.
            builder.HasIndex(p => p.ActivationCode).IsUnique();

            builder.Property(p => p.ActivationCode).HasMaxLength(150).IsRequired();

            builder.Property(p => p.OTPCode).HasMaxLength(8).IsRequired(false);

            // datetimeoffset(3) stores the UTC offset and keeps three fractional-second digits.
            builder.Property(p => p.AccountActivatedOn).HasColumnType("datetimeoffset(3)").IsRequired(false);

            builder.Property(p => p.EmailNotifiedOn).HasColumnType("datetimeoffset(3)").IsRequired(false);

            builder.Property(p => p.LastLoginOn).HasColumnType("datetimeoffset(3)").IsRequired(false);

            builder.Property(p => p.Password).HasMaxLength(250).IsRequired();

            builder.Property(p => p.PasswordSalt).HasMaxLength(150).IsRequired(false);

            builder.HasIndex(p => p.ActivationCode);

            builder.HasIndex(p => p.OTPCode);

            builder.HasOne(p => p.User).WithOne(o => o.UserAccount).HasForeignKey<UserAccount>(f => f.UserId);
        }
    }
}
