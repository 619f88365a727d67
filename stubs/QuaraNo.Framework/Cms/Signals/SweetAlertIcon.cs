// Stand-in for QuaraNo.Cms (CMS host): the icons of the browser alert box, written out as their names.
namespace QuaraNo.Cms.Signals;

public enum SweetAlertIcon
{
    success,
    error,
    warning,
    info,
    question,
}
