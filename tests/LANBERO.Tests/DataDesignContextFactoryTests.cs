/*
 * Checks the context that DataDesignContextFactory builds: its connection string points at
 * localhost, and its single migration creates, and when reverted drops, exactly the tables the
 * model maps, found by matching the generated SQL.
 */
using System.Text.RegularExpressions;
using GenericDomain.SQL.Persistence;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LANBERO.Tests;

public class DataDesignContextFactoryTests
{
    /// <summary>
    /// The only migration expected; scripting from this id down to 0 reverts it.
    /// </summary>
    private const string Migration = "20241209115341_SetupLANBERODomain";

    [Fact]
    public void CreatesTheContextOnTheShippedSetting()
    {
        using var context = new DataDesignContextFactory().CreateDbContext([]);

        // Only parses the connection string's DataSource; nothing connects to a server.
        Assert.Equal("localhost", new SqlConnectionStringBuilder(context.Database.GetConnectionString()).DataSource);
    }

    [Fact]
    public void MigrationCreatesEveryMappedTableAndDropsThemAgain()
    {
        using var context = new DataDesignContextFactory().CreateDbContext([]);
        var migrator = context.GetService<IMigrator>();
        // Each mapped table name once, sorted, to compare against the scripts.
        var tables = context.Model.GetEntityTypes().Select(e => e.GetTableName()!).Distinct().Order();

        Assert.Equal([Migration], context.Database.GetMigrations());
        // Equal compares whole sequences, so each table must appear in the script exactly once,
        // with none extra.
        Assert.Equal(tables, Tables(migrator.GenerateScript(), "CREATE TABLE"));
        Assert.Equal(tables, Tables(migrator.GenerateScript(Migration, "0"), "DROP TABLE"));
    }

    /// <summary>
    /// Takes the name from each matching statement and sorts the names; for example, CREATE TABLE
    /// [dbo].[Users] gives Users, while a table in another schema matches nothing.
    /// </summary>
    private static IEnumerable<string> Tables(string script, string statement) =>
        Regex.Matches(script, statement + @" \[dbo\]\.\[(\w+)\]").Select(m => m.Groups[1].Value).Order();
}
