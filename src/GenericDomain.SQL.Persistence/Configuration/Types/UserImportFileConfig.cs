/*
 * Maps UserImportFile to the UserImportFiles table with a required file location of up to 500
 * characters. It has a many-to-one link to Organisation with no collection on the organisation
 * side.
 */
using System.Linq.Expressions;
using GenericDomain.SQL.Persistence.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration
{
    public class UserImportFileConfig : EntityTypeConfiguration<UserImportFile>
    {
        public override void Configure(EntityTypeBuilder<UserImportFile> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.FileLocation).HasMaxLength(500).IsRequired();

            builder.HasOne(p => p.Organisation)
                .WithMany()
                .HasForeignKey("OrganisationId")
                .OnDelete(DeleteBehavior.NoAction);

            builder.ToTable("UserImportFiles");
        }
    }
}
