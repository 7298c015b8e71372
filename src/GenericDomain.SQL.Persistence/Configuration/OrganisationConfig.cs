/*
 * Maps UserOrganisation to UserOrganisations. It covers the organisation's users, admins, a single
 * subscription, and a self-reference in which an organisation can have a parent and many client
 * organisations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using LANBERO.GenericDomain.Entities;

namespace GenericDomain.SQL.Persistence.Configuration;

public class OrganisationConfig:EntityTypeConfiguration<UserOrganisation>
{
    public override void Configure(EntityTypeBuilder<UserOrganisation> builder)
    {
        base.Configure(builder);
        // Location is an owned value, stored in this table's columns.
        builder.OwnsOne(o => o.Location);
        builder.Property(p=>p.Name).HasMaxLength(150).IsRequired();
        builder.HasMany<User>(p => p.Users).WithOne(o => o.Organisation)
            .HasForeignKey(k => k.OrganisationId);
        // This is the same relation that OrganisationAdminConfig maps from the admin side.
        builder.HasMany(p => p.Admins).WithOne("Organisation").HasForeignKey("OrganisationId");
        // One-to-one relation: the OrganisationId foreign key sits on Subscription, so the
        // subscription row points at its organisation.
        builder.HasOne(p => p.Subscription).WithOne("Organisation")
            .HasForeignKey<Subscription>("OrganisationId");
        builder.HasOne(p => p.ParentOrganisation).WithMany("Clients").HasForeignKey("ParentOrganisationId");
        builder.Property(p => p.WebHookApiKey).HasMaxLength(400);
        builder.Property(p => p.ExternalUserId).HasMaxLength(200);
        builder.HasIndex(i => i.ExternalUserId);
        builder.HasIndex(i => i.WebHookApiKey);
        // Composite index on ExternalUserId then ParentOrganisationId. The next index covers
        // lookups by parent alone.
        builder.HasIndex("ExternalUserId", "ParentOrganisationId");
        builder.HasIndex("ParentOrganisationId");
        builder.ToTable("UserOrganisations");
    }
}
