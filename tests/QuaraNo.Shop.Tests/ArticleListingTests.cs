/*
 * Checks how articles are listed. ArticleOverview is tested with its paging, filters and sorting,
 * and the data context's Articles with its store filter and the joined group, type and states. The
 * tests also cover the Current values taken from the state in force now, and the cached domain,
 * group and type lookups. Helpers save articles straight into the table and give them periods
 * through ArticleStateSave, the way the service builds a state chain and its cached current state.
 * Every test starts from StartedHost, whose state cache check has already run.
 */
using QuaraNo.Cms.Entities;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Common;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Tests;

public class ArticleListingTests
{
    /// <summary>
    /// Both dates lie in the past, so of a Jan and a Mar period, the Mar one is current when the
    /// tests run.
    /// </summary>
    private static readonly DateTime Jan = new(2024, 1, 1), Mar = new(2024, 3, 1);

    private static ShopArticleEntity Article(string number, string description, string label = null, Action<ShopArticleEntity> set = null)
    {
        var article = new ShopArticleEntity { ArticleNumber = number, Description = description, LabelShort = label };
        set?.Invoke(article);
        return ShopTestHost.Save(article);
    }

    private static ShopArticleStateModel Period(DateTime from, float price, TaxRate vat, bool? inactive = null) =>
        new() { DateFrom = from, Price = price, Vat = vat, Inactive = inactive };

    /// <summary>
    /// The given periods replace whatever the article had, since ArticleStateSave deletes the ones
    /// left out.
    /// </summary>
    private static void States(ShopTestHost host, ShopArticleEntity article, params ShopArticleStateModel[] states) =>
        host.Get<IShopDataService>().ArticleStateSave(host.NewRequest(), new ShopArticleStateOverviewModel { FkShopArticle = article.Id, State = states.ToList() });

    private static List<string> Overview(ShopTestHost host, ArticleAutoloadModel pager) =>
        host.Get<IShopDataService>().ArticleOverview(pager).Select(a => a.Description).ToList();

    [Fact]
    public void ArticleOverviewListsTheActiveArticlesByDescriptionOnePageAtATime()
    {
        using var host = ArticleStateTests.StartedHost();
        Article("1", "Cherry");
        Article("2", "Apple");
        Article("3", "Banana", set: a => a.Inactive = true);
        States(host, Article("4", "Date"), Period(Jan, 1, TaxRate.Low, true));
        States(host, Article("5", "Elder"), Period(Jan, 1, TaxRate.Low, true), Period(Mar, 2, TaxRate.Low));

        // Banana is inactive itself and Date's only period is inactive, while Elder's later Mar
        // period is active. So the default list is Apple, Cherry, Elder, and page 2 of size 2
        // holds only Elder.
        Assert.Equal(["Apple", "Cherry", "Elder"], Overview(host, new ArticleAutoloadModel()));
        Assert.Equal(["Elder"], Overview(host, new ArticleAutoloadModel { Page = 2, PageSize = 2 }));
        Assert.Equal(["Apple", "Banana", "Cherry", "Date", "Elder"], Overview(host, new ArticleAutoloadModel { Filter = new() { ShowAll = true } }));
        // A null pager is accepted, and Elder's price is the 2 of its current Mar period, not the
        // 1 of January.
        Assert.Equal(2f, host.Get<IShopDataService>().ArticleOverview(null).Single(a => a.Description == "Elder").Price);
    }

    [Fact]
    public void ArticleOverviewFiltersByGroupAndType()
    {
        using var host = ArticleStateTests.StartedHost();
        Article("1", "Apple", set: a => (a.FkArticleGroup, a.FkArticleType) = (1, 1));
        Article("2", "Banana", set: a => (a.FkArticleGroup, a.FkArticleType) = (1, 2));
        Article("3", "Cherry", set: a => (a.FkArticleGroup, a.FkArticleType) = (2, 1));

        Assert.Equal(["Apple", "Banana"], Overview(host, new ArticleAutoloadModel { Filter = new() { FkArticleGroup = 1 } }));
        Assert.Equal(["Apple", "Cherry"], Overview(host, new ArticleAutoloadModel { Filter = new() { FkArticleType = 1 } }));
    }

    /// <summary>
    /// The articles get ids 1, 2 and 3: article 1 has no label, article 2 no description and
    /// article 3 no number. By description ascending that gives Apple (1), Cherry (3), then 2.
    /// Descending gives Cherry, Apple, then 2 again, so the missing value ends last both ways.
    /// </summary>
    [Theory]
    [InlineData("Description", OrderByDirection.ASC, new[] { "1", "3", "2" })]
    [InlineData("Description", OrderByDirection.DESC, new[] { "3", "1", "2" })]
    [InlineData("LabelShort", OrderByDirection.ASC, new[] { "3", "2", "1" })]
    [InlineData("LabelShort", OrderByDirection.DESC, new[] { "2", "3", "1" })]
    [InlineData("ArticleNumber", OrderByDirection.ASC, new[] { "1", "2", "3" })]
    [InlineData("ArticleNumber", OrderByDirection.DESC, new[] { "2", "1", "3" })]
    public void ArticleOverviewSortsEitherWayWithMissingValuesLast(string field, OrderByDirection direction, string[] expected)
    {
        using var host = ArticleStateTests.StartedHost();
        Article("10", "Apple");
        Article("20", null, "Beta");
        Article(null, "Cherry", "Alpha");

        var pager = new ArticleAutoloadModel { SortField = field, SortDirection = direction };
        Assert.Equal(expected, host.Get<IShopDataService>().ArticleOverview(pager).Select(a => a.Id.ToString()));
    }

    [Fact]
    public void ArticlesListsTheArticlesOfOneStoreWithTheirGroupTypeAndStates()
    {
        using var host = ArticleStateTests.StartedHost();
        var group = ShopTestHost.Save(new ShopArticleGroupEntity { Label = "Fruit" });
        var type = ShopTestHost.Save(new ShopArticleTypeEntity { Label = "Piece" });
        var apple = Article("1", "Apple", set: a => (a.FkStore, a.FkArticleGroup, a.FkArticleType) = (1, group.Id, type.Id));
        States(host, apple, Period(Jan, 1, TaxRate.Low), Period(Mar, 2, TaxRate.Low));
        var pear = Article("2", "Pear", set: a => a.FkStore = 2);
        var context = host.Get<IShopDataContextService>();

        var listed = Assert.Single(context.Articles(1, new ArticleAutoloadModel()));
        Assert.Equal((apple.Id, "Fruit", "Piece"), (listed.Id, listed.ArticleGroup, listed.ArticleType));
        // The periods are compared in sorted order, so their order in State does not matter.
        Assert.Equal([Jan, Mar], listed.State.Select(s => s.DateFrom).Order());
        // Without a store both articles qualify, and the second page of size one is the pear.
        Assert.Equal([pear.Id], context.Articles(null, new ArticleAutoloadModel { Page = 2, PageSize = 1 }).Select(a => a.Id));
    }

    [Fact]
    public void CurrentPriceInactiveAndTaxRateFollowTheStateCurrentNowElseFallBack()
    {
        using var host = ArticleStateTests.StartedHost();
        var own = (Action<ShopArticleEntity>)(a => { a.SetValue(ShopArticleFields.Price, 9f); a.TaxRate = TaxRate.High; });
        // Current's Mar period (price 2, Low, inactive) is in force now. Future has only a period
        // starting tomorrow, so its price and inactive flag fall back to its own 9 and true, but
        // its tax rate is null rather than its own High. Bare has neither periods nor a price.
        States(host, Article("1", "Current", set: own), Period(Jan, 1, TaxRate.High), Period(Mar, 2, TaxRate.Low, true));
        States(host, Article("2", "Future", set: a => { own(a); a.Inactive = true; }), Period(DateTime.Now.AddDays(1), 3, TaxRate.Low));
        Article("3", "Bare");

        var current = host.Get<IShopDataContextService>().Articles(null, new ArticleAutoloadModel()).ToDictionary(a => a.Description, a => (a.CurrentPrice, a.CurrentInactive, a.CurrentTaxRate));

        Assert.Equal((2f, true, TaxRate.Low), current["Current"]);
        Assert.Equal((9f, true, null), current["Future"]);
        Assert.Equal((null, false, null), current["Bare"]);
    }

    [Fact]
    public void CachedLookupsAreSortedAndShowAChangeOnceTheTablesDateModifiedChanges()
    {
        using var host = ArticleStateTests.StartedHost();
        var data = host.Get<IShopDataService>();
        // Gives one comma-joined Id:Label string per lookup, with domains labelled by Name, in the
        // order each cached list returns them.
        var labels = () => new[] { data.CacheDomains(), data.CacheArticleGroups(), data.CacheArticleTypes() }.Select(l => string.Join(",", l.Select(k => $"{k.Id}:{k.Label}")));
        ShopTestHost.Save(new DomainEntity { Name = "shop.nl", DateModified = DateTime.Now });
        ShopTestHost.Save(new ShopArticleGroupEntity { Label = "Fruit", DateModified = DateTime.Now });
        ShopTestHost.Save(new ShopArticleTypeEntity { Label = "Piece", DateModified = DateTime.Now });
        Assert.Equal(["1:shop.nl", "1:Fruit", "1:Piece"], labels());

        // Rows saved without a DateModified do not reach the cached lists.
        ShopTestHost.Save(new DomainEntity { Name = "blog.nl" });
        ShopTestHost.Save(new ShopArticleGroupEntity { Label = "Bread" });
        ShopTestHost.Save(new ShopArticleTypeEntity { Label = "Box" });
        Assert.Equal(["1:shop.nl", "1:Fruit", "1:Piece"], labels());

        using var entityHelper = EntityHelper.Create();
        // Setting DateModified on row 2 of one table refreshes only that table's list, which then
        // shows both rows sorted by label, Box before Piece.
        entityHelper.UpdateDirect(new ShopArticleTypeEntity { DateModified = DateTime.Now }, ShopArticleTypeFields.Id == 2u);
        Assert.Equal(["1:shop.nl", "1:Fruit", "2:Box,1:Piece"], labels());
        entityHelper.UpdateDirect(new DomainEntity { DateModified = DateTime.Now }, DomainFields.Id == 2u);
        Assert.Equal(["2:blog.nl,1:shop.nl", "1:Fruit", "2:Box,1:Piece"], labels());
        entityHelper.UpdateDirect(new ShopArticleGroupEntity { DateModified = DateTime.Now }, ShopArticleGroupFields.Id == 2u);
        Assert.Equal(["2:blog.nl,1:shop.nl", "2:Bread,1:Fruit", "2:Box,1:Piece"], labels());
    }
}
