/*
 * Builds a DbContextBase for Entity Framework Core design-time tools such as migrations. It reads
 * the SqlConnection string from user secrets and an optional appsettings.json in the current
 * directory, then targets SQL Server and keeps migrations in this assembly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Configuration;
using SQL.Persistence;
using SQL.Persistence.Data.Models;
using System.Reflection;
using LANBERO.Domain.Common;

namespace GenericDomain.SQL.Persistence
{
    public class DataDesignContextFactory : IDesignTimeDbContextFactory<DbContextBase>
    {
        public DataDesignContextFactory()
        {
        }
        public DbContextBase CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<DbContextBase>();

            // Sources added later override earlier ones, so a key in appsettings.json wins over
            // the same key in user secrets.
            var configuration = new ConfigurationBuilder()
                      .SetBasePath(Directory.GetCurrentDirectory())
                      .AddUserSecrets<DataDesignContextFactory>()
                      .AddJsonFile("appsettings.json", optional: true)
                      .Build();

            var connectionString = configuration.GetConnectionString("SqlConnection");

            optionsBuilder.UseSqlServer(connectionString,
                b => b.MigrationsAssembly("GenericDomain.SQL.Persistence"));

            var dbConfig = new DbConfig("dbo");
            dbConfig.InsertModelBuilder(m =>
            {
                // Ignore removes DomainEntity from the model, so it is not mapped as an entity of
                // its own.
                m.Ignore<DomainEntity>();
            });
            dbConfig.AddAssemblies(new Assembly[] { Assembly.GetExecutingAssembly() });

            return new DbContextBase(optionsBuilder.Options, dbConfig, null);
        }
    }

}
