/*
 * Checks article states, which are dated periods with a price, a VAT rate and an inactive flag.
 * ArticleStateSave stores an article's whole list of them, GetArticleStates and GetState read
 * them, and the article's CacheFkArticleState column holds the id of the period in force now. The
 * tests read that column directly, and they cast to the concrete
 * ShopDatabaseContextService<ShopArticleModel> to reach ValidateStateCache, ForceUpdate and the
 * ShopArticleStateCacheService. The last tests show when the cache is written again: per article,
 * only where the current state changed, and on validation only after ForceUpdate or a newer
 * DateModified on a state or article row.
 */
using Microsoft.Data.Sqlite;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;

namespace QuaraNo.Shop.Tests;

public class ArticleStateTests
{
    /// <summary>
    /// All three dates are past and Dec comes before Jan, so with these periods the one starting
    /// last is current.
    /// </summary>
    private static readonly DateTime Jan = new(2024, 1, 1), Mar = new(2024, 3, 1), Dec = new(2023, 12, 1);

    private static ShopArticleStateOverviewModel Periods(uint article, params ShopArticleStateModel[] states) =>
        new() { FkShopArticle = article, State = states.ToList() };

    private static ShopArticleStateModel Period(DateTime from, float price, uint? id = null) =>
        new() { Id = id, DateFrom = from, Price = price, Vat = TaxRate.High };

    private static (DateTime?, DateTime?, float?)[] Chain(IEnumerable<ShopArticleStateModel> states) =>
        states.Select(s => (s.DateFrom, s.DateTill, s.Price)).ToArray();

    /// <summary>
    /// Reads the cache column with its own EntityHelper, outside any helper a test holds open.
    /// </summary>
    private static uint? CachedState(uint article)
    {
        using var entityHelper = EntityHelper.Create();
        return entityHelper.FetchEntity<ShopArticleEntity>(ShopArticleFields.Id == article).CacheFkArticleState;
    }

    /// <summary>
    /// Writes straight to the rows matching where, without going through the services, to make the
    /// cache stale or move a DateModified.
    /// </summary>
    private static void Update(EntityBase values, EntityPredicate where)
    {
        using var entityHelper = EntityHelper.Create();
        entityHelper.UpdateDirect(values, where);
    }

    /// <summary>A test host whose data context has done the state cache check it starts in the background.</summary>
    internal static ShopTestHost StartedHost()
    {
        var host = new ShopTestHost();
        ((ShopDatabaseContextService<ShopArticleModel>)host.Get<IShopDataContextService>()).ValidateStateCache();
        return host;
    }

    [Fact]
    public void ArticleStateSaveChainsThePeriodsByStartAndCachesTheCurrentOne()
    {
        using var host = StartedHost();
        var data = host.Get<IShopDataService>();
        var article = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });

        // Mar is given before Jan, but the save orders them by start and ends Jan where Mar
        // begins; Mar stays open and, being current, is cached.
        Assert.True(data.ArticleStateSave(host.NewRequest(), Periods(article.Id, Period(Mar, 2), Period(Jan, 1))));

        var states = data.GetArticleStates(article.Id);
        Assert.Equal([(Jan, Mar, 1f), (Mar, null, 2f)], Chain(states));
        Assert.Equal(states[1].Id, CachedState(article.Id));
    }

    [Fact]
    public void ArticleStateSaveKeepsPeriodsByIdAndDeletesTheOnesLeftOut()
    {
        using var host = StartedHost();
        var data = host.Get<IShopDataService>();
        var article = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });
        data.ArticleStateSave(host.NewRequest(), Periods(article.Id, Period(Jan, 1), Period(Mar, 2)));
        var january = data.GetArticleStates(article.Id)[0].Id;

        // Jan is kept by its id with the new price 3, Dec is added, and Mar is left out and
        // deleted. Dec now ends at Jan, and Jan, open-ended and current, becomes the cached state.
        data.ArticleStateSave(host.NewRequest(), Periods(article.Id, Period(Jan, 3, january), Period(Dec, 4)));

        var states = data.GetArticleStates(article.Id);
        Assert.Equal([(Dec, Jan, 4f), (Jan, null, 3f)], Chain(states));
        Assert.Equal((january, january), (states[1].Id, CachedState(article.Id)));

        // An empty list deletes every period and clears the cache to null.
        data.ArticleStateSave(host.NewRequest(), new ShopArticleStateOverviewModel { FkShopArticle = article.Id });
        Assert.Empty(data.GetArticleStates(article.Id));
        Assert.Null(CachedState(article.Id));
    }

    [Fact]
    public void ArticleStateSaveWithoutAnArticleThrows()
    {
        using var host = StartedHost();

        // With no FkShopArticle, the save throws NullReferenceException.
        Assert.Throws<NullReferenceException>(() => host.Get<IShopDataService>().ArticleStateSave(host.NewRequest(), new ShopArticleStateOverviewModel { State = [Period(Jan, 1)] }));
    }

    [Fact]
    public void ArticleStateSaveWithTheCallersEntityHelperStaysInItsTransaction()
    {
        using var host = StartedHost();
        var data = host.Get<IShopDataService>();
        var article = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });

        using (var entityHelper = EntityHelper.Create())
        {
            entityHelper.Transaction();
            Assert.True(data.ArticleStateSave(entityHelper, host.NewRequest(), Periods(article.Id, Period(Jan, 1))));
            Assert.Single(data.GetArticleStates(entityHelper, article.Id));
        }

        // Leaving the block without a commit drops both the saved period and its cache write, as a
        // new helper shows.
        Assert.Empty(data.GetArticleStates(article.Id));
        Assert.Null(CachedState(article.Id));
    }

    [Fact]
    public void GetStateGivesThePeriodCoveringTheMoment()
    {
        using var host = StartedHost();
        var data = host.Get<IShopDataService>();
        var context = host.Get<IShopDataContextService>();
        var article = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });
        data.ArticleStateSave(host.NewRequest(), Periods(article.Id, Period(Jan, 1), Period(Mar, 2)));

        // DateFrom is inclusive and the next start ends a period, so one tick before Mar still
        // gives Jan's price 1. Before Jan the result is a state with no Id rather than null; only
        // an unknown article gives null.
        Assert.Equal(1f, context.GetState(article.Id, Mar.AddTicks(-1)).Price);
        Assert.Equal(2f, context.GetState(article.Id, Mar).Price);
        Assert.Null(context.GetState(article.Id, Jan.AddTicks(-1)).Id);
        Assert.Null(context.GetState(article.Id + 1, Mar));
    }

    [Fact]
    public void UpdateCacheArticleStateWritesOnlyTheArticlesWhoseCurrentStateChanged()
    {
        using var host = StartedHost();
        var cache = ((ShopDatabaseContextService<ShopArticleModel>)host.Get<IShopDataContextService>()).ShopArticleStateCacheService;
        var first = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });
        var second = ShopTestHost.Save(new ShopArticleEntity { Description = "Coffee" });
        var firstState = ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = first.Id, DateFrom = Jan });
        var secondState = ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = second.Id, DateFrom = Jan });
        ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = second.Id, DateFrom = DateTime.Now.AddDays(1) });

        // Only the given article is updated; the second stays null although it has a period in
        // force.
        cache.UpdateCacheArticleState(first.Id);
        Assert.Equal((firstState.Id, null), (CachedState(first.Id), CachedState(second.Id)));

        using (var connection = new SqliteConnection(EntityHelper.ConnectionString))
        {
            connection.Open();
            using var command = connection.CreateCommand();
            // The table and trigger log the id of each shop_article row that is updated, so the
            // next call shows which articles it wrote.
            command.CommandText = "CREATE TABLE written (id INTEGER); CREATE TRIGGER log AFTER UPDATE ON shop_article BEGIN INSERT INTO written VALUES (NEW.id); END;";
            command.ExecuteNonQuery();
            cache.UpdateCacheArticleState();
            Assert.Equal(secondState.Id, CachedState(second.Id));
            command.CommandText = "SELECT group_concat(id) FROM written";
            // Only the second article is logged, because the first already held its current state.
            Assert.Equal(second.Id.ToString(), command.ExecuteScalar());
        }
    }

    [Fact]
    public void ValidateStateCacheRunsAtTheStartAndAgainOnlyWhenTheCacheIsStale()
    {
        using var host = new ShopTestHost();
        var article = ShopTestHost.Save(new ShopArticleEntity { Description = "Tea" });
        var state = ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = article.Id, DateFrom = Jan });
        var context = (ShopDatabaseContextService<ShopArticleModel>)host.Get<IShopDataContextService>();
        // Once the start checks are done, the cache holds the period saved above.
        StartCheckedDataContext.WaitForStartChecks();
        Assert.Equal(state.Id, CachedState(article.Id));
        var stale = () => Update(new ShopArticleEntity { CacheFkArticleState = null }, ShopArticleFields.Id == article.Id);

        stale();
        context.ValidateStateCache();
        // Changing only the cache column does not make the cache stale, so validation leaves it
        // null.
        Assert.Null(CachedState(article.Id));

        // After ForceUpdate, the next validation writes the cache again.
        context.ForceUpdate();
        context.ValidateStateCache();
        Assert.Equal(state.Id, CachedState(article.Id));

        stale();
        Update(new ShopArticleStateEntity { DateModified = DateTime.Now }, ShopArticleStateFields.Id == state.Id);
        context.ValidateStateCache();
        Assert.Equal(state.Id, CachedState(article.Id));

        stale();
        Update(new ShopArticleEntity { DateModified = DateTime.Now }, ShopArticleFields.Id == article.Id);
        context.ValidateStateCache();
        Assert.Equal(state.Id, CachedState(article.Id));
    }
}
