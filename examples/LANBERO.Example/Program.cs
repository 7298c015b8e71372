// Runs DbContextBase as DataDesignContextFactory builds it, on SQLite in place of SQL Server:
// LANBERO.Example <database file> <organisation> <first name> <last name> <email>
using GenericDomain.SQL.Persistence;
using LANBERO.Domain.Common;
using LANBERO.Domain.ValueObjects;
using LANBERO.GenericDomain.Entities;
using Microsoft.EntityFrameworkCore;
using SQL.Persistence;
using SQL.Persistence.Data.Models;

// Every table gets the dbo schema by default; the configurations applied from the assembly holding
// DataDesignContextFactory set up the rest of the model.
var dbConfig = new DbConfig("dbo");
dbConfig.InsertModelBuilder(m => m.Ignore<DomainEntity>());
dbConfig.AddAssemblies(new[] { typeof(DataDesignContextFactory).Assembly });
// args[0] names the SQLite file; running with fewer than five arguments makes one of the args
// reads throw IndexOutOfRangeException.
var options = new DbContextOptionsBuilder<DbContextBase>().UseSqlite($"Data Source={args[0]}").Options;

using var context = new DbContextBase(options, dbConfig, null);
// EnsureCreated builds the tables straight from the model without migrations and leaves an
// existing database untouched, so a rerun adds to the same file.
context.Database.EnsureCreated();

// Reuses the organisation with exactly this name or adds a new one; two stored organisations
// sharing the name make SingleOrDefault throw.
var organisation = context.Set<UserOrganisation>().SingleOrDefault(o => o.Name == args[1])
    ?? context.Add(new UserOrganisation { Name = args[1] }).Entity;
// The organisation is tracked, so change detection in SaveChanges picks up the user added to its
// Users list.
organisation.Users.Add(new User { FirstName = args[2], LastName = args[3], EmailAddress = new Email { Address = args[4] } });
context.SaveChanges();

foreach (var stored in context.Set<UserOrganisation>().Include(o => o.Users).OrderBy(o => o.Name))
{
    Console.WriteLine(stored.Name);
    foreach (var user in stored.Users)
        Console.WriteLine($"  {user.FirstName} {user.LastName} <{user.EmailAddress.Address}>");
}
