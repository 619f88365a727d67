// Stand-in for QuaraNo.Common (common library): a helper whose cache can be refreshed on demand.
namespace QuaraNo.Common.Caching;

public interface ICacheControl
{
    void ForceUpdate();
}
