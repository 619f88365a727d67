// Stand-in for QuaraNo.Cms (CMS host): how an auto-load-more column shows and edits its value.
namespace QuaraNo.Cms.Html;

public enum AutoLoadMoreTemplateValueType
{
    Text,
    Float,
}
