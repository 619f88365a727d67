using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms.Iso3166;
using QuaraNo.Orm;
using QuaraNo.Shop.Cart;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Common;

/// <summary>
/// The module's start: registers the shop's services.
/// </summary>
public static class ShopServiceCollectionExtensions
{
    /// <summary>
    /// Adds the shop's settings, cart helper, data services, country helper and shop cache as
    /// singletons. The host adds the CMS services they depend on.
    /// </summary>
    public static IServiceCollection AddShop(this IServiceCollection services)
    {
        services.AddSingleton<CartSettings>();
        services.AddSingleton<ShopArticleAdminSettings>();
        services.AddSingleton<ICartHelper, CartHelper>();
        services.AddSingleton<IShopDataContextService, ShopDatabaseContextService<ShopArticleModel>>();
        services.AddSingleton<IShopDataService, ShopDataService>();
        services.AddSingleton<Iso3166CacheHelper, ShopIso3166Helper>();
        services.AddSingleton<EntityCollectionCache<ShopEntity>>();
        return services;
    }
}
