/*
 * Checks the article group methods of IShopDataService on a started ShopTestHost. ArticleGroupSave
 * creates a group, or updates the one with the model's Id, and ArticleGroupDetails reads it back.
 * The broker is cast to MessageBroker so its Published list shows which saved entities were
 * published.
 */
using QuaraNo.Common.MessageBroker;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Tests;

public class ArticleGroupTests
{
    [Fact]
    public void ArticleGroupSaveStoresANewGroupAndPublishesItsId()
    {
        using var host = ArticleStateTests.StartedHost();
        var data = host.Get<IShopDataService>();

        var saved = data.ArticleGroupSave(host.NewRequest(), new ArticleGroupModel { Label = "Fruit", PkId = 7 });

        var stored = data.ArticleGroupDetails(saved.Id!.Value);
        Assert.Equal(("Fruit", 7u), (stored.Label, stored.PkId));
        var published = Assert.Single(((MessageBroker)host.Get<IMessageBroker>()).Published);
        Assert.Equal(saved.Id, Assert.IsType<ShopArticleGroupEntity>(published).Id);
        // An id one past the new group's gives null rather than an exception.
        Assert.Null(data.ArticleGroupDetails(saved.Id.Value + 1));
    }

    [Fact]
    public void ArticleGroupSaveUpdatesByIdAndPublishesOnlyWhenSomethingChanged()
    {
        using var host = ArticleStateTests.StartedHost();
        var data = host.Get<IShopDataService>();
        var broker = (MessageBroker)host.Get<IMessageBroker>();
        var id = data.ArticleGroupSave(host.NewRequest(), new ArticleGroupModel { Label = "Fruit" }).Id;

        // Saving the same label again counts as no change, so nothing more is published.
        data.ArticleGroupSave(host.NewRequest(), new ArticleGroupModel { Id = id, Label = "Fruit" });
        Assert.Single(broker.Published);

        var updated = data.ArticleGroupSave(host.NewRequest(), new ArticleGroupModel { Id = id, Label = "Vegetables" });
        Assert.Equal((id, "Vegetables"), (updated.Id, data.ArticleGroupDetails(id!.Value).Label));
        // Two entries, both with the group's id: one for the creation and one for the change to
        // Vegetables.
        Assert.Equal([id, id], broker.Published.Select(p => (uint?)((ShopArticleGroupEntity)p).Id));
    }

    [Fact]
    public void ArticleGroupSaveRefusesALabelOfOnlyWhiteSpace()
    {
        using var host = ArticleStateTests.StartedHost();
        var data = host.Get<IShopDataService>();

        // A label of spaces throws ArgumentNullException before any row is stored or anything is
        // published.
        Assert.Throws<ArgumentNullException>(() => data.ArticleGroupSave(host.NewRequest(), new ArticleGroupModel { Label = "  " }));
        Assert.Empty(data.CacheArticleGroups());
        Assert.Empty(((MessageBroker)host.Get<IMessageBroker>()).Published);
    }
}
