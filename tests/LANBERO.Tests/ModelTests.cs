/*
 * Round-trips the domain model through in-memory SQLite. The constructor opens one connection and
 * creates the schema, and every context from NewContext reuses that connection, so data outlives
 * each context. Seeding helpers save object graphs in one context and each test reads them back in
 * a fresh one, so results come from the database rather than the change tracker. Other tests
 * expect unique indexes, the Version concurrency check and delete rules to make SaveChanges fail.
 */
using GenericDomain.SQL.Persistence;
using LANBERO.Domain.Common;
using LANBERO.Domain.Entities;
using LANBERO.Domain.ValueObjects;
using LANBERO.GenericDomain.Entities;
using LANBERO.Shared.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SQL.Persistence;
using SQL.Persistence.Data.Models;

namespace LANBERO.Tests;

// DbContextBase built from a DbConfig as DataDesignContextFactory builds it, on SQLite in memory in place of SQL Server.
public class ModelTests : IDisposable
{
    /// <summary>
    /// A :memory: database lives only while this connection stays open; xUnit builds a new instance
    /// for each test, so every test starts on an empty database.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");

    public ModelTests()
    {
        // Opening the connection first matters: if EF Core opened and closed it itself, the
        // in-memory database would vanish between operations.
        _connection.Open();
        using var context = NewContext();
        context.Database.EnsureCreated();
    }

    /// <summary>
    /// Closing the connection discards the whole database.
    /// </summary>
    public void Dispose() => _connection.Dispose();

    [Fact]
    public void StoresAndLoadsUsersInTheirOrganisation()
    {
        // Seeding uses its own context, so the reads below have to load every row from the
        // database.
        var user = SeedUser();

        using var context = NewContext();
        // Each Include chain loads one branch of the user graph; Organisation is included twice to
        // reach both Admins and Clients, and EF Core merges the two into one navigation.
        var stored = context.Set<User>().Include(u => u.UserAccount).Include(u => u.ResetTokens)
            .Include(u => u.UserRoles).ThenInclude(m => m.Role!).ThenInclude(r => r.Permissions).ThenInclude(p => p.PermissionType)
            .Include(u => u.UserGroups).ThenInclude(m => m.Group!).ThenInclude(g => g.Roles).ThenInclude(m => m.Role)
            .Include(u => u.Organisation!).ThenInclude(o => o.Admins)
            .Include(u => u.Organisation!).ThenInclude(o => o.Clients)
            .Single();
        // EmailAddress and Location come back with their owner without an Include of their own.
        Assert.Equal("ada@acme.test", stored.EmailAddress.Address);
        Assert.Equal("A1", stored.UserAccount!.ActivationCode);
        Assert.Equal("R1", stored.ResetTokens.Single().ResetCode);
        Assert.Equal("users.read", stored.UserRoles.Single().Role!.Permissions.Single().PermissionType!.Name);
        Assert.Equal("Admin", stored.UserGroups.Single().Group!.Roles.Single().Role!.Name);
        Assert.Equal("Oslo", stored.Organisation!.Location!.City);
        // The one admin is the OrganisationAdmin that SeedUser added, whose AdminId is the seeded
        // user's key.
        Assert.Equal(user.Id, stored.Organisation.Admins.Single().AdminId);
        Assert.Equal("Client", stored.Organisation.Clients.Single().Name);
        // The import file was saved in the same call as the user and still points at the Acme
        // organisation.
        Assert.Equal("Acme", context.Set<UserImportFile>().Include(f => f.Organisation).Single().Organisation!.Name);
    }

    [Fact]
    public void StoresAndLoadsAPlanWithItsSubscriptionInvoiceAndPayment()
    {
        var subscription = SeedSubscription();

        using var context = NewContext();
        var stored = context.Set<Subscription>().Include(s => s.Organisation).Include(s => s.CurrentPlanHistory)
            .Include(s => s.Invoices).Include(s => s.Plan!).ThenInclude(p => p.PlanFeatures).ThenInclude(f => f.FeatureType)
            .Single();
        // 100 is the yearly Amount seeded; the price comes back with the Plan without its own
        // Include.
        Assert.Equal(100m, stored.Plan!.YearlyPrice.Amount);
        Assert.Equal("Seats", stored.Plan.PlanFeatures.Single().FeatureType!.Name);
        Assert.Equal("Acme", stored.Organisation!.Name);
        // SeedSubscription's second save set CurrentPlanHistoryId, so the loaded history must
        // carry that key.
        Assert.Equal(subscription.CurrentPlanHistoryId, stored.CurrentPlanHistory!.Id);
        Assert.Equal("EUR", stored.CurrentPlanHistory.Money.Currency);
        // The invoice was created on the same history, so its PlanHistoryId equals the current
        // one.
        Assert.Equal(stored.CurrentPlanHistoryId, stored.Invoices.Single().PlanHistoryId);
        // The payment was saved through its own navigation, and finding it by PAY-1 checks that it
        // links to this subscription.
        Assert.Equal(stored.Id, context.Set<Payment>().Include(p => p.Subscription).Single(p => p.PaymentRef == "PAY-1").Subscription!.Id);
    }

    [Fact]
    public void StoresAndLoadsGatewaysSettingsAndOutboxEvents()
    {
        // One SaveChanges stores a gateway with one option and one setting, plus three standalone
        // rows.
        Save(new PaymentConfig
            {
                Name = "Stripe",
                PaymentOptions = { new PaymentItem { Name = "Card", Config = { new PaymentItemConfig { Key = "publicKey", Value = "pk" } } } }
            },
            new PaymentConfigBox { PaymentName = "Stripe", Data = "{}" },
            new SiteSettings { Key = "theme", Value = "dark" },
            new IntegrationOutBox { EventName = "UserCreated", Data = "{}", Attempts = 1 });

        using var context = NewContext();
        var option = context.Set<PaymentConfig>().Include(c => c.PaymentOptions).ThenInclude(o => o.Config).Single().PaymentOptions.Single();
        Assert.Equal("pk", option.Config.Single().Value);
        Assert.Equal("Stripe", context.Set<PaymentConfigBox>().Single().PaymentName);
        Assert.Equal("dark", context.Set<SiteSettings>().Single().Value);
        // Completed defaults to false, so the single outbox row passes the filter and keeps
        // Attempts at 1.
        Assert.Equal(1, context.Set<IntegrationOutBox>().Single(e => !e.Completed).Attempts);
    }

    [Fact]
    public void UniqueIndexesRefuseASecondRow()
    {
        // Both seeds create an organisation named Acme, and SeedSubscription still succeeds.
        var user = SeedUser();
        SeedSubscription();
        // The saved graph has its keys filled, so role and group can be read straight from the
        // in-memory objects.
        var role = user.UserRoles.Single().Role!;
        var group = user.UserGroups.Single().Group!;

        // Same email and organisation as Ada; each case builds its row in a fresh context and
        // expects SaveChanges to fail.
        AssertRefused(c => new User { FirstName = "Ada", LastName = "King", EmailAddress = new Email { Address = "ada@acme.test" }, OrganisationId = user.OrganisationId });
        // Same Name as SeedSubscription's Pro plan.
        AssertRefused(c => new Plan { Name = "Pro", Description = "Again" });
        AssertRefused(c => new Payment { PaymentRef = "PAY-1" });
        // Find attaches the stored group and user to this context, so only the mapping row is
        // inserted and the failure can come only from the repeated pair.
        AssertRefused(c => new UserGroupMapping { Group = c.Find<UserGroup>(group.Id), User = c.Find<User>(user.Id) });
        // UserRole has an int key, so the role can be set through RoleId alone.
        AssertRefused(c => new UserRoleMapping { RoleId = role.Id, User = c.Find<User>(user.Id) });
        AssertRefused(c => new UserGroupRoleMapping { Role = c.Find<UserRole>(role.Id), Group = c.Find<UserGroup>(group.Id) });
    }

    [Fact]
    public void AStaleVersionIsAConcurrencyConflict()
    {
        var user = SeedUser();
        using var first = NewContext();
        using var second = NewContext();
        var mine = first.Find<User>(user.Id)!;
        var theirs = second.Find<User>(user.Id)!;

        // Both contexts read Version 0. The first save writes 1; the second still expects 0, so
        // its update matches no row and EF Core throws.
        mine.Version++;
        first.SaveChanges();
        theirs.Version++;

        Assert.Throws<DbUpdateConcurrencyException>(() => second.SaveChanges());
    }

    [Fact]
    public void DeleteRules()
    {
        var user = SeedUser();
        // Bob sits alone in organisation Gone, which is removed next.
        Save(new User { FirstName = "Bob", LastName = "Gone", EmailAddress = new Email { Address = "bob@gone.test" }, Organisation = new UserOrganisation { Name = "Gone" } });
        using var context = NewContext();

        // Bob is never loaded in this context, so his removal has to come from the database's
        // delete rule; only Ada is left.
        context.Remove(context.Set<UserOrganisation>().Single(o => o.Name == "Gone"));
        context.SaveChanges();
        Assert.Equal([user.Id], context.Set<User>().Select(u => u.Id));

        // The PermissionType is still referenced by the Admin role's RolePermission, so deleting
        // it must fail.
        context.Remove(context.Set<PermissionType>().Single());
        Assert.Throws<DbUpdateException>(() => context.SaveChanges());
    }

    /// <summary>
    /// Builds one connected graph and saves it in one call: Ada in Acme (Oslo) with one client
    /// organisation, an account, a reset token, the Admin role both directly and through the Staff
    /// group, and Ada as Acme's admin. The same role object is used twice, so only one UserRole row
    /// is inserted.
    /// </summary>
    private User SeedUser()
    {
        var role = new UserRole { Name = "Admin", Permissions = { new RolePermission { PermissionType = new PermissionType { Name = "users.read" } } } };
        var organisation = new UserOrganisation
        {
            Name = "Acme",
            Location = new Location { City = "Oslo", Country = "NO" },
            Clients = { new UserOrganisation { Name = "Client" } }
        };
        var user = new User
        {
            FirstName = "Ada",
            LastName = "Lovelace",
            EmailAddress = new Email { Address = "ada@acme.test" },
            Organisation = organisation,
            UserAccount = new UserAccount { ActivationCode = "A1", Password = "hash" },
            ResetTokens = { new UserResetToken { ResetCode = "R1" } },
            UserRoles = { new UserRoleMapping { Role = role } },
            UserGroups = { new UserGroupMapping { Group = new UserGroup { GroupName = "Staff", Roles = { new UserGroupRoleMapping { Role = role } } } } }
        };
        // Added after the initialisers because the admin entry needs the finished user object.
        organisation.Admins.Add(new OrganisationAdmin { Admin = user });
        // The import file shares the same organisation object, so EF Core tracks it once and links
        // both to one row.
        Save(user, new UserImportFile { FileLocation = "users.csv", Organisation = organisation });
        return user;
    }

    /// <summary>
    /// Saves the Pro plan and its Seats feature, a second Acme organisation, a yearly subscription,
    /// its plan history, one invoice and a PAY-1 payment.
    /// </summary>
    private Subscription SeedSubscription()
    {
        var plan = new Plan
        {
            Name = "Pro",
            Description = "For teams",
            MonthlyPrice = new Money { Amount = 10m, Currency = "EUR" },
            YearlyPrice = new Money { Amount = 100m, Currency = "EUR" },
            PlanFeatures = { new PlanFeature { FeatureKey = "seats", FeatureValue = "10", FeatureType = new FeatureTypeItem { Name = "Seats" } } }
        };
        var organisation = new UserOrganisation { Name = "Acme" };
        var subscription = new Subscription { Plan = plan, Organisation = organisation, BillingCycle = BillingCycle.Yearly, Status = SubscriptionStatus.Active };
        var history = new PlanHistory { Plan = plan, Subscription = subscription, BillingCycle = BillingCycle.Yearly, Money = new Money { Amount = 100m, Currency = "EUR" } };
        subscription.Invoices.Add(new Invoice { InvoiceDescription = "Pro, yearly", Charge = new Money { Amount = 100m, Currency = "EUR" }, PlanHistory = history, Organisation = organisation });
        using var context = NewContext();
        // AddRange follows the navigations, so the plan, subscription, invoice and organisation
        // are inserted along with the history and the payment.
        context.AddRange(history, new Payment { PaymentRef = "PAY-1", Charge = new Money { Amount = 100m, Currency = "EUR" }, Subscription = subscription, Plan = plan });
        // The first save leaves CurrentPlanHistory null, because the history refers to the
        // subscription, which is pointed back at the history only afterwards.
        context.SaveChanges();
        subscription.CurrentPlanHistory = history;
        // This second save writes CurrentPlanHistoryId onto the stored subscription.
        context.SaveChanges();
        return subscription;
    }

    /// <summary>
    /// The entity is built against the fresh context, so Find can attach stored rows to it; a
    /// unique-index or key violation surfaces as DbUpdateException.
    /// </summary>
    private void AssertRefused(Func<DbContextBase, object> entity)
    {
        using var context = NewContext();
        context.Add(entity(context));
        Assert.Throws<DbUpdateException>(() => context.SaveChanges());
    }

    /// <summary>
    /// Adds whole graphs in one context and saves them once; disposing the context means later
    /// reads start untracked.
    /// </summary>
    private void Save(params object[] entities)
    {
        using var context = NewContext();
        context.AddRange(entities);
        context.SaveChanges();
    }

    /// <summary>
    /// Passing the open connection rather than a connection string keeps every context on the same
    /// in-memory database.
    /// </summary>
    private DbContextBase NewContext()
    {
        var dbConfig = new DbConfig("dbo");
        dbConfig.InsertModelBuilder(m => m.Ignore<DomainEntity>());
        dbConfig.AddAssemblies(new[] { typeof(DataDesignContextFactory).Assembly });
        return new DbContextBase(new DbContextOptionsBuilder<DbContextBase>().UseSqlite(_connection).Options, dbConfig, null);
    }
}
