/*
 * EF Core context whose model comes entirely from a DbConfig. OnModelCreating sets the default
 * schema, runs each callback, and then applies every entity configuration found in the listed
 * assemblies. A logger factory is optional.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SQL.Persistence.Data.Models;

namespace SQL.Persistence;

public class DbContextBase : DbContext
{
    private readonly DbConfig _dbConfig;
    private readonly ILoggerFactory? _loggerFactory;

    public DbContextBase(DbContextOptions options, DbConfig dbConfig, ILoggerFactory? loggerFactory) : base(options)
    {
        _dbConfig = dbConfig;
        _loggerFactory = loggerFactory;
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Logging is added only when a factory is given; a null factory leaves EF Core's default
        // logging in place.
        if (_loggerFactory != null)
            optionsBuilder.UseLoggerFactory(_loggerFactory);
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.HasDefaultSchema(_dbConfig.Schema);
        foreach (var modelBuilderAction in _dbConfig.ModelBuilders)
            modelBuilderAction(modelBuilder);
        // Assembly configurations run after the callbacks, so wherever both set the same thing,
        // the configuration applied later takes effect.
        foreach (var assembly in _dbConfig.Assemblies)
            modelBuilder.ApplyConfigurationsFromAssembly(assembly);
    }
}
