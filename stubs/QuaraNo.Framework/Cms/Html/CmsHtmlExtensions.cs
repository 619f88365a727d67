// Stand-in for QuaraNo.Cms (CMS host): HTML helpers of the CMS forms, rendering plain HTML from the model.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using QuaraNo.Cms.Signals.Resources;
using QuaraNo.Common.Localization;

namespace QuaraNo.Cms.Html;

public static class CmsHtmlExtensions
{
    private const string ScriptsKey = "QuaraNo.Cms.Html.RequiredScripts";

    /// <summary>
    /// A script tag for the CMS script, written only the first time a request asks for it. The CMS scripts
    /// use jQuery, which the CMS page has: its tag comes before the first one.
    /// </summary>
    public static IHtmlContent RequiresScript(this IHtmlHelper html, eClientScript script)
    {
        var items = html.ViewContext.HttpContext.Items;
        if (items[ScriptsKey] is not HashSet<eClientScript> scripts)
            items[ScriptsKey] = scripts = [];
        var jquery = scripts.Count == 0 ? "<script src=\"/cms/scripts/jquery.js\"></script>" : "";
        return scripts.Add(script) ? new HtmlString($"{jquery}<script src=\"/cms/scripts/{script}.js\"></script>") : HtmlString.Empty;
    }

    /// <summary>
    /// The selector, escaped to sit inside a JavaScript string.
    /// </summary>
    public static IHtmlContent ScriptUID(this IHtmlHelper html, string selector) =>
        new HtmlString(JavaScriptEncoder.Default.Encode(selector ?? ""));

    public static IHtmlContent CmsLabelFor<TModel, TValue>(this IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
    {
        var label = new TagBuilder("label");
        label.Attributes["for"] = Id(html, expression);
        label.InnerHtml.Append(DisplayName(expression));
        return label;
    }

    public static IHtmlContent CmsTextBox<TModel, TValue>(this IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
    {
        TagBuilder input = Input(html, expression, "text");
        input.Attributes["value"] = Text(Value(html, expression));
        return input;
    }

    /// <summary>
    /// An empty select carrying its value; the page script adds the options from the form data.
    /// </summary>
    public static IHtmlContent CmsDropDownList<TModel, TValue>(this IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
    {
        var select = new TagBuilder("select");
        select.Attributes["id"] = Id(html, expression);
        select.Attributes["name"] = Name(html, expression);
        select.Attributes["data-value"] = Text(Value(html, expression));
        return select;
    }

    public static IHtmlContent CmsCheckBox<TModel, TValue>(this IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
    {
        TagBuilder input = Input(html, expression, "checkbox");
        input.Attributes["value"] = "true";
        if (Value(html, expression) is true)
            input.Attributes["checked"] = "checked";
        return input;
    }

    public static AutoLoadMoreFormBuilder<T> AutoLoadMoreForm<T>(this IHtmlHelper html, Func<object, Func<dynamic, object>> element) =>
        new(element);

    /// <summary>
    /// The member path of an expression such as <c>m =&gt; m.Address.City</c>: "Address.City".
    /// </summary>
    internal static string MemberPath(LambdaExpression expression)
    {
        var names = new List<string>();
        Expression body = expression.Body is UnaryExpression convert ? convert.Operand : expression.Body;
        for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
            names.Insert(0, member.Member.Name);
        return string.Join(".", names);
    }

    private static TagBuilder Input<TModel, TValue>(IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression, string type)
    {
        var input = new TagBuilder("input") { TagRenderMode = TagRenderMode.SelfClosing };
        input.Attributes["type"] = type;
        input.Attributes["id"] = Id(html, expression);
        input.Attributes["name"] = Name(html, expression);
        return input;
    }

    private static string Name<TModel, TValue>(IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression) =>
        html.ViewData.TemplateInfo.GetFullHtmlFieldName(MemberPath(expression));

    private static string Id<TModel, TValue>(IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression) =>
        html.GenerateIdFromName(Name(html, expression));

    private static object Value<TModel, TValue>(IHtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
    {
        try
        {
            return html.ViewData.Model is TModel model ? expression.Compile()(model) : null;
        }
        catch (NullReferenceException)
        {
            // A null somewhere along a longer member path means there is no value.
            return null;
        }
    }

    private static string Text(object value) => System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";

    /// <summary>
    /// The [Display] name, else the [CommonDisplayName]-style name, else the member name.
    /// </summary>
    private static string DisplayName(LambdaExpression expression)
    {
        Expression body = expression.Body is UnaryExpression convert ? convert.Operand : expression.Body;
        MemberInfo member = (body as MemberExpression)?.Member;
        if (member == null)
            return MemberPath(expression);
        return member.GetCustomAttribute<DisplayAttribute>()?.GetName()
            ?? member.GetCustomAttribute<CommonDisplayNameAttribute>()?.Name
            ?? member.Name;
    }
}
