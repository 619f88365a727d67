// Stand-in for QuaraNo.Common (common library): a service whose cache can be refreshed on demand.
namespace QuaraNo.Common.Caching;

public interface IForceCacheUpdate
{
    void ForceUpdate();
}
