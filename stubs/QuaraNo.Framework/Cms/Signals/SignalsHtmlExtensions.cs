// Stand-in for QuaraNo.Cms (CMS host): standard texts for browser scripts.
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace QuaraNo.Cms.Signals;

public static class SignalsHtmlExtensions
{
    /// <summary>
    /// A JavaScript string literal with the text shown when an error has no message of its own.
    /// </summary>
    public static IHtmlContent ScriptUnknownError(this IHtmlHelper html) =>
        new HtmlString("\"An unknown error occurred.\"");
}
