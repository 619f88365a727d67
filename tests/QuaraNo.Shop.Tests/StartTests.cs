/*
 * Checks that AddShop registers the module's classes and that the cart helper holds the same
 * single instances as the container.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Cms.Iso3166;
using QuaraNo.Orm;
using QuaraNo.Shop.Cart;
using QuaraNo.Shop.Common;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Tests;

public class StartTests
{
    [Fact]
    public void AddShopRegistersTheModulesClassesAsOneInstanceEach()
    {
        using var host = new ShopTestHost();

        Assert.IsType<CartHelper>(host.Get<ICartHelper>());
        // ShopTestHost replaces the data context with its own, so the data context registration
        // that AddShop makes is checked on a fresh collection instead.
        Assert.Contains(new ServiceCollection().AddShop(), service => service.ServiceType == typeof(IShopDataContextService)
            && service.ImplementationType == typeof(ShopDatabaseContextService<ShopArticleModel>) && service.Lifetime == ServiceLifetime.Singleton);
        Assert.IsType<ShopDataService>(host.Get<IShopDataService>());
        Assert.IsType<ShopIso3166Helper>(host.Get<Iso3166CacheHelper>());
        Assert.NotNull(host.Get<EntityCollectionCache<ShopEntity>>());
        Assert.NotNull(host.Get<ShopArticleAdminSettings>());
        // The helper shares the container's CartSettings and data context instances.
        Assert.Same(host.Get<CartSettings>(), ((CartHelper)host.Get<ICartHelper>()).CartSettings);
        Assert.Same(host.Get<IShopDataContextService>(), ((CartHelper)host.Get<ICartHelper>()).ShopContextService);
    }
}
