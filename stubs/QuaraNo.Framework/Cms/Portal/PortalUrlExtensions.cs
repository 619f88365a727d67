// Stand-in for QuaraNo.Cms (CMS host): URL of a controller action named by an expression.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc;

namespace QuaraNo.Cms.Portal;

public static class PortalUrlExtensions
{
    /// <summary>
    /// E.g. <c>Url.Action&lt;ShopArticleAdminController&gt;(c =&gt; c.ArticleOverview(null))</c> gives "/ShopArticleAdmin/ArticleOverview".
    /// </summary>
    public static string Action<TController>(this IUrlHelper url, Expression<Func<TController, object>> action)
    {
        Expression body = action.Body is UnaryExpression convert ? convert.Operand : action.Body;
        if (body is not MethodCallExpression call)
            throw new ArgumentException("The expression must call a controller action.", nameof(action));

        string controller = typeof(TController).Name;
        if (controller.EndsWith("Controller"))
            controller = controller[..^"Controller".Length];
        return UrlHelperExtensions.Action(url, call.Method.Name, controller);
    }
}
