/*
 * Maps the join rows between groups and users, using foreign keys named by the strings GroupId and
 * UserId.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserGroupMappingConfig : EntityTypeConfiguration<UserGroupMapping>
    {
        public override void Configure(EntityTypeBuilder<UserGroupMapping> builder)
        {
            base.Configure(builder);

            builder.HasOne(o => o.Group).WithMany(m => m.Users).HasForeignKey("GroupId");

            builder.HasOne(o => o.User).WithMany(m => m.UserGroups).HasForeignKey("UserId");

            // The unique composite index lets a user belong to a given group only once, so a
            // second identical mapping fails on insert.
            builder.HasIndex("GroupId", "UserId").IsUnique();
        }
    }
}
