/*
 * Collects what DbContextBase needs to build its model: a default schema, callbacks on the
 * ModelBuilder, and assemblies to scan for entity configurations.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;

namespace SQL.Persistence.Data.Models;

public class DbConfig
{
    public DbConfig(string schema)
    {
        Schema = schema;
    }

    public string Schema { get; }
    public List<Action<ModelBuilder>> ModelBuilders { get; } = new();
    public List<Assembly> Assemblies { get; } = new();

    /// <summary>
    /// Callbacks run in the order they were added, before any assembly's configurations.
    /// </summary>
    public void InsertModelBuilder(Action<ModelBuilder> modelBuilder) => ModelBuilders.Add(modelBuilder);

    public void AddAssemblies(Assembly[] assemblies) => Assemblies.AddRange(assemblies);
}
