using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using QuaraNo.Cms;
using QuaraNo.Common.MessageBroker;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Common;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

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
            .AddSingleton<IShopDataContextService>(StartCheckedDataContext.Create)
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
        StartCheckedDataContext.WaitForStartChecks();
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

/// <summary>
/// The module's data context, which also tells when the state cache check that its constructor starts in
/// the background is done. The hosts wait for those checks when disposed: one that ran late would work on
/// the database of the next test, as the ORM's connection string is static.
/// </summary>
public sealed class StartCheckedDataContext(IMessageBroker messageBroker, ILogger<ShopDatabaseContextService<ShopArticleModel>> logger)
    : ShopDatabaseContextService<ShopArticleModel>(messageBroker, logger)
{
    private static readonly List<StartCheckedDataContext> created = [];
    /// <summary>True in the constructor, and so in the background check it starts, which takes its value along.</summary>
    private static readonly AsyncLocal<bool> starting = new();
    private readonly ManualResetEventSlim startCheckDone = new();

    public static StartCheckedDataContext Create(IServiceProvider services)
    {
        starting.Value = true;
        try
        {
            var context = ActivatorUtilities.CreateInstance<StartCheckedDataContext>(services);
            lock (created)
                created.Add(context);
            return context;
        }
        finally
        {
            starting.Value = false;
        }
    }

    /// <summary>Waits for the checks of the contexts made so far (for a while: a context may start none).</summary>
    public static void WaitForStartChecks()
    {
        lock (created)
        {
            foreach (var context in created)
                context.startCheckDone.Wait(TimeSpan.FromSeconds(10));
            created.Clear();
        }
    }

    public override void ValidateStateCache()
    {
        try
        {
            base.ValidateStateCache();
        }
        finally
        {
            if (starting.Value)
                startCheckDone.Set();
        }
    }
}
