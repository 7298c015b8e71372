/*
 * Applies this migration by running an embedded SQL script, and reverts it by dropping one foreign
 * key and then the tables it created, all in the dbo schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace GenericDomain.SQL.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::SQL.Persistence.DbContextBase))]
    [Migration("20241209115341_SetupLANBERODomain")]
    public partial class SetupLANBERODomain : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The resource name is the class namespace plus the migration file name; if no such
            // resource is embedded, the stream is null and the StreamReader constructor throws.
            using var script = typeof(SetupLANBERODomain).Assembly.GetManifestResourceStream(typeof(SetupLANBERODomain).Namespace + ".20241209115341_SetupLANBERODomain.sql");
            migrationBuilder.Sql(new StreamReader(script).ReadToEnd());
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // PlanHistory is dropped before Subscriptions below, so this key from Subscriptions
            // must go first or that drop fails.
            migrationBuilder.DropForeignKey("FK_Subscriptions_PlanHistory_CurrentPlanHistoryId", "Subscriptions", "dbo");
            // Tables are dropped in array order, so any table must follow every table that still
            // references it.
            foreach (var table in new[] { "Invoices", "OrganisationAdmin", "OutBoxIntegrationEvents", "PaymentConfigBox",
                "PaymentItemKeyValues", "Payments", "PlanFeature", "ResetTokens", "RolePermissions", "SiteSettings", "UserAccount",
                "UserGroupMapping", "UserGroupRoleMapping", "UserImportFiles", "UserRoleMapping", "PaymentOptions", "FeatureTypes",
                "PermissionType", "UserGroups", "UserRole", "Users", "PaymentGateways", "PlanHistory", "Subscriptions", "Plans",
                "UserOrganisations" })
                migrationBuilder.DropTable(table, "dbo");
        }
    }
}
