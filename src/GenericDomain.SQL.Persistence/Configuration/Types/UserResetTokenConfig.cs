/*
 * Maps reset tokens to the ResetTokens table. Each token belongs to one User through a UserId key,
 * and its reset code is required and indexed for lookup.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserResetTokenConfig : EntityTypeConfiguration<UserResetToken>
    {
        public override void Configure(EntityTypeBuilder<UserResetToken> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.ResetCode).HasMaxLength(150).IsRequired();
            // ExpiresOn has no IsRequired call, so its nullability follows the CLR property type.
            builder.Property(p => p.ExpiresOn).HasColumnType("datetimeoffset(3)");
            builder.HasOne(p => p.User).WithMany(x => x.ResetTokens).HasForeignKey("UserId");

            // The index is not unique, so the schema itself allows repeated reset codes.
            builder.HasIndex(p => p.ResetCode);
            builder.ToTable("ResetTokens");
        }
    }
}
