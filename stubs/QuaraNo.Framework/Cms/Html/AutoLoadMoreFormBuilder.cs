// Stand-in for QuaraNo.Cms (CMS host): builds the browser call that sets up an auto-load-more overview.
using System.Linq.Expressions;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using QuaraNo.Cms.Portal;

namespace QuaraNo.Cms.Html;

/// <summary>
/// Render() writes e.g. <c>$ul.autoLoadMore({"uniqueField":"Id","url":"/Shop/List","renderDone":overview.renderDone,"templates":[...]})</c>;
/// the autoLoadMore plugin itself is the host's browser script.
/// </summary>
public class AutoLoadMoreFormBuilder<T>
{
    private readonly Func<object, Func<dynamic, object>> element;
    private readonly List<(string Key, string Json)> options = [];
    private readonly List<object> templates = [];

    public AutoLoadMoreFormBuilder(Func<object, Func<dynamic, object>> element) => this.element = element;

    public AutoLoadMoreFormBuilder<T> SetUniqueField<TP>(Expression<Func<T, TP>> field) =>
        Option("uniqueField", CmsHtmlExtensions.MemberPath(field));

    public AutoLoadMoreFormBuilder<T> AllowNew() => Option("allowNew", true);

    public AutoLoadMoreFormBuilder<T> Action<TController>(IUrlHelper url, Expression<Func<TController, object>> action) =>
        Option("url", PortalUrlExtensions.Action(url, action));

    public AutoLoadMoreFormBuilder<T> OnInitialLoadEmpty(Func<object, Func<dynamic, object>> script) => Script("onInitialLoadEmpty", script);

    public AutoLoadMoreFormBuilder<T> AddTemplate<TP>(Expression<Func<T, TP>> field, string name, float width, bool required = false,
        AutoLoadMoreTemplateValueType type = AutoLoadMoreTemplateValueType.Text)
    {
        templates.Add(new { field = CmsHtmlExtensions.MemberPath(field), name, width, required, type = type.ToString() });
        return this;
    }

    public AutoLoadMoreFormBuilder<T> OnRenderViewDone(Func<object, Func<dynamic, object>> script) => Script("onRenderViewDone", script);

    public AutoLoadMoreFormBuilder<T> OnRenderDone(Func<object, Func<dynamic, object>> script) => Script("renderDone", script);

    public AutoLoadMoreFormBuilder<T> ResolveForm(string form) => Option("resolveForm", form);

    public IHtmlContent Render()
    {
        var settings = options.Select(o => $"{JsonConvert.SerializeObject(o.Key)}:{o.Json}")
            .Append($"\"templates\":{JsonConvert.SerializeObject(templates)}");
        return new HtmlString($"{Template(element)}.autoLoadMore({{{string.Join(",", settings)}}})");
    }

    private AutoLoadMoreFormBuilder<T> Option(string key, object value)
    {
        options.Add((key, JsonConvert.SerializeObject(value)));
        return this;
    }

    private AutoLoadMoreFormBuilder<T> Script(string key, Func<object, Func<dynamic, object>> script)
    {
        options.Add((key, Template(script)));
        return this;
    }

    /// <summary>
    /// The text of a Razor template such as <c>item => @&lt;text&gt;$ul&lt;/text&gt;</c>, as raw script.
    /// </summary>
    private static string Template(Func<object, Func<dynamic, object>> template)
    {
        object result = template(null)(null);
        if (result is not IHtmlContent content)
            return System.Convert.ToString(result)?.Trim();
        using var writer = new StringWriter();
        content.WriteTo(writer, HtmlEncoder.Default);
        return writer.ToString().Trim();
    }
}
