// Stand-in for QuaraNo.Cms (CMS host): serves the CMS browser scripts that views require (Cms/Scripts), and jQuery.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace QuaraNo.Cms;

public static class CmsScriptEndpoints
{
    /// <summary>
    /// /cms/scripts/{name}.js: the script of that name kept in this assembly, e.g. Portal or jquery.
    /// </summary>
    public static IEndpointConventionBuilder MapCmsScripts(this IEndpointRouteBuilder endpoints) =>
        endpoints.MapGet("/cms/scripts/{name}.js", (string name) =>
            typeof(CmsScriptEndpoints).Assembly.GetManifestResourceStream($"cms/scripts/{name}.js") is { } script
                ? Results.Stream(script, "text/javascript")
                : Results.NotFound());
}
