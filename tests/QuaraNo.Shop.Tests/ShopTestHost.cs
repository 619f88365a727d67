using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Common;

// The ORM's connection string is static, so the tests share it one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaraNo.Shop.Tests;

/// <summary>
/// A new SQLite database and the module's services registered as a host registers them.
/// </summary>
public sealed class ShopTestHost : IDisposable
{
    private readonly string path = NewDatabasePath();

    public ShopTestHost(Dictionary<string, string> settings = null)
    {
        EntityHelper.ConnectionString = $"Data Source={path}";
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings ?? new()).Build();
        Services = new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddLogging()
            .AddCmsStandIns()
            .AddShop()
            .BuildServiceProvider();
    }

    public ServiceProvider Services { get; }

    public T Get<T>() => Services.GetRequiredService<T>();

    /// <summary>The context of a new request, without a session.</summary>
    public CmsRequestContext NewRequest() => Services.CreateScope().ServiceProvider.GetRequiredService<CmsRequestContext>();

    /// <summary>Saves the entity in its own EntityHelper and returns it.</summary>
    public static T Save<T>(T entity) where T : EntityBase
    {
        using var entityHelper = EntityHelper.Create();
        entityHelper.Save(entity);
        return entity;
    }

    public void Dispose()
    {
        Services.Dispose();
        DeleteDatabase(path);
    }

    public static string NewDatabasePath() => Path.Combine(Path.GetTempPath(), $"quarano-shop-{Guid.NewGuid():N}.db");

    /// <summary>Deletes the SQLite file with its journal files.</summary>
    public static void DeleteDatabase(string path)
    {
        SqliteConnection.ClearAllPools();
        foreach (var file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(path) + "*"))
            File.Delete(file);
    }
}
