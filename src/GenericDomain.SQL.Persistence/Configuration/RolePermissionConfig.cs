/*
 * Maps RolePermission to the RolePermissions table as the join between a UserRoleType, which lists
 * it in Permissions, and a PermissionType.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class RolePermissionConfig : EntityTypeConfiguration<RolePermission>
{
    public override void Configure(EntityTypeBuilder<RolePermission> builder)
    {
        base.Configure(builder);
        builder.HasOne(o => o.UserRoleType)
            .WithMany(m => m.Permissions)
            .HasForeignKey(f => f.UserRoleTypeId);

        // PermissionType has no collection back to these rows, and deleting one does not cascade
        // to role assignments.
        builder.HasOne(o => o.PermissionType)
            .WithMany()
            .HasForeignKey(f => f.PermissionTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.ToTable("RolePermissions");
    }
}
