// Stand-in for QuaraNo.Cms (CMS host): registers the CMS stand-in services with the host.
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms.Account;
using QuaraNo.Cms.Activities;
using QuaraNo.Common.MessageBroker;

namespace QuaraNo.Cms;

public static class CmsServiceCollectionExtensions
{
    public static IServiceCollection AddCmsStandIns(this IServiceCollection services)
    {
        services.AddHttpContextAccessor();
        services.AddScoped<CmsRequestContext>();
        services.AddSingleton<IMessageBroker, QuaraNo.Common.MessageBroker.MessageBroker>();
        services.AddSingleton<ICmsActivitiesService, CmsActivitiesService>();
        services.AddSingleton<CmsAccountHelper>();
        return services;
    }
}
