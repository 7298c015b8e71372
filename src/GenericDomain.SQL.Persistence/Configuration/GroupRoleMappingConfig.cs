/*
 * Maps the join entity linking roles to user groups, with foreign keys named by string as RoleId
 * and GroupId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class GroupRoleMappingConfig:EntityTypeConfiguration<UserGroupRoleMapping>
{
    public override void Configure(EntityTypeBuilder<UserGroupRoleMapping> builder)
    {
        base.Configure(builder);
        builder.HasOne(o=>o.Role)
            .WithMany(m=>m.Groups)
            .HasForeignKey("RoleId");
        builder.HasOne(o=>o.Group)
            .WithMany(m=>m.Roles)
            .HasForeignKey("GroupId");
        // This composite unique index stops the same role from being linked to the same group
        // twice.
        builder.HasIndex("RoleId", "GroupId").IsUnique();
        builder.ToTable("UserGroupRoleMapping");
    }
}
