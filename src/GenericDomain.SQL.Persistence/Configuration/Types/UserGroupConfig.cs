/*
 * Maps UserGroup to the UserGroups table with a required group name of up to 150 characters. It
 * declares the group side of its one-to-many links to user and role mapping rows.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserGroupConfig : EntityTypeConfiguration<UserGroup>
    {
        public override void Configure(EntityTypeBuilder<UserGroup> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.GroupName).HasMaxLength(150).IsRequired();

            builder.HasMany(m => m.Users).WithOne(m => m.Group);

            builder.HasMany(m => m.Roles).WithOne(m => m.Group);

            builder.ToTable("UserGroups");
        }
    }
}
