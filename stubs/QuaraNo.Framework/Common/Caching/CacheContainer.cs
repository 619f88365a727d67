// Stand-in for QuaraNo.Common (common library): standard cache durations in seconds.
namespace QuaraNo.Common.Caching;

public static class CacheContainer<T>
{
    public const int Cache_Duration_HalfDay = 43200;
}
