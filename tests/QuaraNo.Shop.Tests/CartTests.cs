/*
 * Builds a small catalog and a filled cart in a fresh database, then checks the cart helper from
 * start to end: adding, reading at the current state, child lines, removal, summary and detaching.
 * ShopData saves its rows through ShopTestHost.Save, so each test first creates a ShopTestHost,
 * which points the static connection string at a new database, and only then calls Catalog.
 * FilledCart and the tests take their ICartHelper from that same host. Each Add, GetCart or
 * RemoveFromCart call works on one CmsRequestContext, and the session of that request decides
 * which cart is meant.
 */
using QuaraNo.Cms;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Cart;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Tests;

/// <summary>The cart issue's example, saved as a host saves its rows.</summary>
internal static class ShopData
{
    /// <summary>
    /// Set to one year before the run, so rates and states that start here are already valid, and
    /// an end date here lies in the past.
    /// </summary>
    public static readonly DateTime Past = DateTime.Now.AddYears(-1);

    /// <summary>
    /// Without dates a rate runs from Past with no end, so it counts as current; tests pass a start
    /// or end to make an expired rate or a future one.
    /// </summary>
    public static ShopVatEntity Vat(TaxRate rate, float percentage, DateTime? start = null, DateTime? end = null) =>
        ShopTestHost.Save(new ShopVatEntity { Vat = rate, VatPercentage = percentage, DateStart = start ?? Past, DateEnd = end, DateModified = DateTime.Now });

    /// <summary>VAT 21/9; A (not per-unit): current state 10.00 High over its own 99.00 Low and an expired state; B (per-unit): 4.50 Low.</summary>
    public static (ShopArticleEntity A, ShopArticleEntity B) Catalog()
    {
        Vat(TaxRate.High, 21);
        Vat(TaxRate.Low, 9);
        var single = ShopTestHost.Save(new ShopArticleTypeEntity { Label = "single", PerUnit = false });
        var perUnit = ShopTestHost.Save(new ShopArticleTypeEntity { Label = "per unit", PerUnit = true });
        var a = ShopTestHost.Save(new ShopArticleEntity { Description = "A", TaxRate = TaxRate.Low, FkArticleType = single.Id, [ShopArticleFields.Price.Field] = 99f });
        // An expired state that ended at Past, where the current state below begins, so reading A
        // must pick the 10.00 High state, not this one and not the article's own 99.00 Low price.
        ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = a.Id, Price = 1000, Vat = TaxRate.Low, DateFrom = Past.AddYears(-1), DateTill = Past });
        ShopTestHost.Save(new ShopArticleStateEntity { FkShopArticle = a.Id, Price = 10, Vat = TaxRate.High, DateFrom = Past });
        // B has no states, so the cart uses its article row's 4.50 Low.
        var b = ShopTestHost.Save(new ShopArticleEntity { Description = "B", TaxRate = TaxRate.Low, FkArticleType = perUnit.Id, [ShopArticleFields.Price.Field] = 4.5f });
        return (a, b);
    }

    /// <summary>The example cart: A added 2 then 3 times, B added twice.</summary>
    public static CmsRequestContext FilledCart(ShopTestHost host, ShopArticleEntity a, ShopArticleEntity b)
    {
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        using var entityHelper = EntityHelper.Create();
        // A's type is not per-unit, so its two adds merge into one line of 5; B's type is
        // per-unit, so each add of B makes its own line of 1, which gives three lines.
        foreach (var (article, quantity) in new[] { (a, 2u), (a, 3u), (b, 1u), (b, 1u) })
            cart.Add(entityHelper, request, article, quantity);
        return request;
    }

    public static List<ShopCartArticlesEntity> Lines()
    {
        using var entityHelper = EntityHelper.Create();
        // An Id above zero matches every cart line row, from all carts.
        return entityHelper.FetchCollection<ShopCartArticlesEntity>(ShopCartArticlesFields.Id > 0u);
    }
}

public class CartTests
{
    [Fact]
    public void AddCreatesSessionAndCartAndAddsToTheLineUnlessTheTypeIsPerUnit()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();

        var request = ShopData.FilledCart(host, a, b);

        // The first Add on a request without a session makes both the session and the cart.
        Assert.True(request.HasSession());
        Assert.True(request.CartExists());
        Assert.Equal([(a.Id, 5u), (b.Id, 1u), (b.Id, 1u)], ShopData.Lines().Select(l => (l.FkArticle, l.Quantity.Value)));
    }

    [Fact]
    public void AddRefusesAnInactiveArticleOrAnUnknownTypeAndWritesNothing()
    {
        using var host = new ShopTestHost();
        var (a, _) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        // The untyped article points at type 99, which Catalog never saved, so its type lookup
        // finds nothing.
        var inactive = ShopTestHost.Save(new ShopArticleEntity { Description = "I", FkArticleType = a.FkArticleType, Inactive = true });
        var untyped = ShopTestHost.Save(new ShopArticleEntity { Description = "U", FkArticleType = 99 });

        using var entityHelper = EntityHelper.Create();
        Assert.Equal("Article is not active", Assert.Throws<Exception>(() => cart.Add(entityHelper, request, inactive, 1)).Message);
        Assert.Equal("Unknown article type", Assert.Throws<Exception>(() => cart.Add(entityHelper, request, untyped, 1)).Message);

        // Both refusals come before anything is written: no session is opened and no line is
        // saved.
        Assert.False(request.HasSession());
        Assert.Empty(ShopData.Lines());
    }

    [Fact]
    public void GetCartGivesTheLinesAtTheirCurrentStateAndTotalsEachLineAtItsOwnRate()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        // A request that never had a cart gives null here, not an empty model.
        Assert.Null(cart.GetCart(host.NewRequest()));
        var request = ShopData.FilledCart(host, a, b);

        var model = cart.GetCart<CartArticleModel>(request);

        // Line A shows its current state's 10.00 High, not the article row's 99.00 Low.
        Assert.Equal([(a.Id, 10f, TaxRate.High), (b.Id, 4.5f, TaxRate.Low), (b.Id, 4.5f, TaxRate.Low)],
            model.Cart.Select(l => (l.FkArticle.Value, l.PricePerUnit.Value, l.VatType.Value)));
        // Totals are worked out per line: A 5 × 10.00 = 50.00 at 21% gives 60.50, and B 2 × 4.50 =
        // 9.00 at 9% gives 9.81, so 59.00 excl, 70.31 incl and 11.31 tax.
        Assert.Equal(59.00, model.TotalExclTax.Value, 2);
        Assert.Equal(70.31, model.TotaalInclTax.Value, 2);
        Assert.Equal(11.31, model.TotalTax.Value, 2);

        using var entityHelper = EntityHelper.Create();
        var content = cart.GetCartContent(entityHelper, cart.GetOrCreateCart(entityHelper, request));
        Assert.Equal(3, content.CartLines.Count);
        // The cart content taxes the whole 59.00 at the high rate instead: 59.00 × 1.21 = 71.39,
        // more than the 70.31 of the per-line overview.
        Assert.Equal(59.00, content.Total.Value, 2);
        Assert.Equal(71.39, content.TotalWithTax.Value, 2);
    }

    [Fact]
    public void ChildLinesShowOnlyUnderTheirParentWhichTakesTheirSumAndLowestVatType()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        ShopCartArticlesEntity parent;
        using (var entityHelper = EntityHelper.Create())
            parent = cart.Add(entityHelper, request, b, 1);
        // Child lines point at their parent through PkId and are saved directly, not through Add.
        ShopTestHost.Save(new ShopCartArticlesEntity { FkCart = parent.FkCart, FkArticle = a.Id, PkId = parent.Id, Quantity = 2 });
        ShopTestHost.Save(new ShopCartArticlesEntity { FkCart = parent.FkCart, FkArticle = b.Id, PkId = parent.Id, Quantity = 1 });

        var line = Assert.Single(cart.GetCart(request).Cart);

        // The parent's price is the sum of its children, 2 × 10.00 + 1 × 4.50 = 24.50, without the
        // parent's own 4.50; the High type comes from child A, and the parent's quantity stays 1.
        Assert.Equal((2, 24.50f, TaxRate.High, 1u), (line.Children.Count, line.PricePerUnit.Value, line.VatType.Value, line.Quantity.Value));
        // Only top-level quantities count, so the two children add nothing to the summary.
        Assert.Equal(1, cart.GetSummary(request).Items);
    }

    [Fact]
    public void RemoveFromCartRemovesOnlyALineOrChildLineOfTheCallersOwnCart()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = ShopData.FilledCart(host, a, b);
        var lines = ShopData.Lines();
        // A child under the A line, so that a child line can be removed on its own.
        var child = ShopTestHost.Save(new ShopCartArticlesEntity { FkCart = lines[0].FkCart, FkArticle = b.Id, PkId = lines[0].Id, Quantity = 1 });
        var other = host.NewRequest();
        using var entityHelper = EntityHelper.Create();
        var othersLine = cart.Add(entityHelper, other, b, 1);

        // lines[2] is the second B line of this cart; the child line is removed by its own id.
        Assert.True(cart.RemoveFromCart(entityHelper, request, lines[2].Id));
        Assert.True(cart.RemoveFromCart(entityHelper, request, child.Id));
        // A line of another session's cart, an unknown id and a request with no cart are each
        // refused with false.
        Assert.False(cart.RemoveFromCart(entityHelper, request, othersLine.Id));
        Assert.False(cart.RemoveFromCart(entityHelper, request, 999));
        Assert.False(cart.RemoveFromCart(entityHelper, host.NewRequest(), lines[0].Id));

        // The A line, the first B line and the other cart's line remain, in id order.
        Assert.Equal([lines[0].Id, lines[1].Id, othersLine.Id], ShopData.Lines().Select(l => l.Id));
    }

    [Fact]
    public void GetSummarySumsTheQuantitiesOfTheTopLevelLines()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var empty = host.NewRequest();
        // Without a cart the summary is 0, and asking for it does not make a cart.
        Assert.Equal(0, cart.GetSummary(empty).Items);
        Assert.False(empty.CartExists());
        using (var entityHelper = EntityHelper.Create())
            cart.GetOrCreateCart(entityHelper, empty);
        // A cart without lines also gives 0.
        Assert.Equal(0, cart.GetSummary(empty).Items);

        // 5 + 1 + 1 from the three top-level lines.
        Assert.Equal(7, cart.GetSummary(ShopData.FilledCart(host, a, b)).Items);
    }

    [Fact]
    public void DetachCurrentKeepsTheCartRowsAndTheNextAddStartsANewCart()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = ShopData.FilledCart(host, a, b);
        var oldCart = ShopData.Lines()[0].FkCart;

        // Detaching unlinks the cart from the session without deleting it.
        cart.DetachCurrent(request);

        // After detaching, GetCart gives an empty model, unlike the null given for a request that
        // never had a cart.
        Assert.Empty(cart.GetCart(request).Cart);
        using var entityHelper = EntityHelper.Create();
        // The old cart row stays with its session link cleared, and its three lines stay too.
        Assert.Null(entityHelper.FetchEntity<ShopCartEntity>(ShopCartFields.Id == oldCart).FkSession);
        Assert.Equal(3, ShopData.Lines().Count);
        // The next Add makes a new cart for the same request, and the summary then counts only the
        // new line.
        Assert.NotEqual(oldCart, cart.Add(entityHelper, request, a, 1).FkCart);
        Assert.Equal(1, cart.GetSummary(request).Items);
    }
}
