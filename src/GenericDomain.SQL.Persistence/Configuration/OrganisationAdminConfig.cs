/*
 * Maps OrganisationAdmin, which ties one admin user to an organisation. No table name is set here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class OrganisationAdminConfig:EntityTypeConfiguration<OrganisationAdmin>
{
    public override void Configure(EntityTypeBuilder<OrganisationAdmin> builder)
    {
        base.Configure(builder);
        // One-to-one through AdminId. NoAction means deleting the admin does not cascade to this
        // row.
        builder.HasOne(p => p.Admin).WithOne().HasForeignKey<OrganisationAdmin>(f => f.AdminId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(p=>p.Organisation).WithMany(p=>p.Admins).HasForeignKey("OrganisationId");
    }
}
