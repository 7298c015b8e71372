/*
 * Maps the join rows between roles and users. The unique RoleId and UserId pair lets a user hold
 * each role at most once.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserRoleMappingConfig : EntityTypeConfiguration<UserRoleMapping>
    {
        public override void Configure(EntityTypeBuilder<UserRoleMapping> builder)
        {
            base.Configure(builder);

            builder.HasOne(o => o.Role).WithMany(m => m.Users).HasForeignKey("RoleId");

            builder.HasOne(o => o.User).WithMany(m => m.UserRoles)
                .HasForeignKey("UserId").OnDelete(DeleteBehavior.Cascade);

            builder.HasIndex("RoleId", "UserId").IsUnique();
        }
    }
}
