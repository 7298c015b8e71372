/*
 * Maps UserRole directly through IEntityTypeConfiguration. Unlike the other configurations, no
 * base setup runs, so the Id key is declared here.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserRoleTypeConfiguration : IEntityTypeConfiguration<UserRole>
    {
        public void Configure(EntityTypeBuilder<UserRole> builder)
        {
            builder.HasKey(p => p.Id);

            builder.Property(p => p.Name).HasMaxLength(150).IsRequired();
            builder.Property(p => p.FriendlyName).HasMaxLength(250);

            // The unique index rejects two roles with the same Name.
            builder.HasIndex(p => p.Name).IsUnique();

            builder.HasMany(m => m.Permissions).WithOne(o => o.UserRoleType).HasForeignKey(f => f.UserRoleTypeId);
            builder.HasMany(m => m.Groups).WithOne(m => m.Role);
            // Users here are role mapping rows, keyed by the same RoleId that
            // UserRoleMappingConfig uses.
            builder.HasMany(m => m.Users).WithOne(o => o.Role).HasForeignKey(f => f.RoleId);
        }
    }
}
