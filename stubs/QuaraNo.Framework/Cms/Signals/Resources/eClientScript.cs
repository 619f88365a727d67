// Stand-in for QuaraNo.Cms (CMS host): the CMS browser scripts a view can require.
namespace QuaraNo.Cms.Signals.Resources;

public enum eClientScript
{
    JQueryDataSource,
    CryptoJsMd5,
    Portal,
}
