// Stand-in for QuaraNo.Orm (ORM): caches that are rebuilt when forced, timed out, or when a watched column's newest value changes.
using QuaraNo.Common.Collections;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Orm;

public class CacheMethodOutput<T>
{
    private readonly object sync = new();
    private bool filled;
    private T value;
    private DateTime filledAt;
    private string stamp;

    /// <summary>Columns (date_modified) whose newest value in the database is watched.</summary>
    public List<iEntityField> Dependencies { get; set; } = new();

    public Func<T> MethodCall { get; set; }

    /// <summary>Seconds after which the value is computed again; 0 keeps it.</summary>
    public int TimeoutSeconds { get; set; }

    public T GetObject() => GetObject(MethodCall);

    public T GetObject(Func<T> methodCall)
    {
        lock (sync)
        {
            var current = Stamp();
            if (!filled || current != stamp || (TimeoutSeconds > 0 && DateTime.Now - filledAt > TimeSpan.FromSeconds(TimeoutSeconds)))
            {
                value = methodCall();
                filled = true;
                filledAt = DateTime.Now;
                stamp = Stamp();
            }
            return value;
        }
    }

    public void ForceUpdate()
    {
        lock (sync)
            filled = false;
    }

    private string Stamp()
    {
        if (Dependencies.Count == 0)
            return null;
        using var entityHelper = EntityHelper.Create();
        return string.Join("|", Dependencies.Cast<EntityField>().Select(entityHelper.Newest));
    }
}

/// <summary>The rows of T's table, cached like CacheMethodOutput and watched through its date_modified column.</summary>
public class EntityCollectionCache<T> where T : EntityBase, new()
{
    private readonly CacheMethodOutput<List<T>> cache;

    public EntityCollectionCache()
    {
        var table = new T().Table;
        cache = new CacheMethodOutput<List<T>>
        {
            Dependencies = table.LastModified is null ? new() : new() { table.LastModified },
            MethodCall = () =>
            {
                using var entityHelper = EntityHelper.Create();
                return entityHelper.FetchCollection<T>(new OrderByCollection(table.PrimaryKey));
            },
        };
    }

    public IEnumerable<T> Collection => cache.GetObject();
}
