/*
 * Checks how the cart helper reads and caches VAT and turns a cart into an order, then the display
 * rules of the order and invoice models. The VAT tests save ShopVatEntity rows through
 * ShopData.Vat and read them through ICartHelper, which keeps the current rates until forced or
 * until a row's DateModified changes. The order tests build the example cart of CartTests, save an
 * order with its lines and read it back with GetOrder. The model tests use no database: they set
 * properties and check the derived text and state.
 */
using QuaraNo.Cms.Entities;
using QuaraNo.Common.Caching;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Cart;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Model.Order;
using InvoiceState = QuaraNo.Shop.Model.ShopInvoiceDetailsModel.ShopInvoiceState;

namespace QuaraNo.Shop.Tests;

public class VatAndOrderTests
{
    [Fact]
    public void TaxGivesTheTwoCurrentRatesAndThrowsForAnyOtherCount()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        // An expired High rate plus one current High leaves only one current line, so Tax throws.
        ShopData.Vat(TaxRate.High, 19, end: DateTime.Now.AddDays(-1));
        ShopData.Vat(TaxRate.High, 21);
        Assert.Equal("Invalid amount of vat lines", Assert.Throws<Exception>(() => cart.Tax).Message);

        ShopData.Vat(TaxRate.Low, 9);
        // With one current High and one current Low, Tax gives both.
        Assert.Equal((21f, 9f), (cart.Tax.VatHigh, cart.Tax.VatLow));

        ShopData.Vat(TaxRate.Low, 6);
        // A second current Low makes three current lines, which throws again.
        Assert.Equal("Invalid amount of vat lines", Assert.Throws<Exception>(() => cart.Tax).Message);
    }

    [Fact]
    public void TaxIsReadAgainOnlyAfterForceUpdateOrAChangedDateModified()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        var high = ShopData.Vat(TaxRate.High, 21);
        ShopData.Vat(TaxRate.Low, 9);
        Assert.Equal(21f, cart.Tax.VatHigh);
        using var entityHelper = EntityHelper.Create();

        // UpdateDirect changes the percentage but leaves DateModified as it was, so the cached 21
        // is still given.
        entityHelper.UpdateDirect(new ShopVatEntity { VatPercentage = 22 }, ShopVatFields.Id == high.Id);
        Assert.Equal(21f, cart.Tax.VatHigh);
        ((ICacheControl)cart).ForceUpdate();
        // After ForceUpdate through ICacheControl, the new 22 is read.
        Assert.Equal(22f, cart.Tax.VatHigh);

        // A DateModified a minute ahead differs from the cached one, so 23 is read without
        // forcing.
        entityHelper.UpdateDirect(new ShopVatEntity { VatPercentage = 23, DateModified = DateTime.Now.AddMinutes(1) }, ShopVatFields.Id == high.Id);
        Assert.Equal(23f, cart.Tax.VatHigh);
    }

    [Fact]
    public void GetTaxGivesTheRateValidOnTheDate()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        var newRate = new DateTime(2026, 1, 1);
        ShopData.Vat(TaxRate.High, 21, new DateTime(2019, 1, 1), newRate);
        ShopData.Vat(TaxRate.High, 23, newRate);
        ShopData.Vat(TaxRate.Low, 9, new DateTime(2019, 1, 1));

        // The last day of the old rate gives 21.
        Assert.Equal(21f, cart.GetTax(new DateTime(2025, 12, 31), TaxRate.High));
        // On the old rate's end date, the new rate that starts that day gives 23.
        Assert.Equal(23f, cart.GetTax(newRate, TaxRate.High));
        // Before the first start date no rate is valid, and GetTax throws.
        Assert.Equal("Missing vat value for requested date",
            Assert.Throws<Exception>(() => cart.GetTax(new DateTime(2018, 6, 1), TaxRate.High)).Message);
        // A null date gives the current High rate.
        Assert.Equal(cart.Tax.VatHigh, cart.GetTaxPercentage(null));
    }

    [Fact]
    public void CheckoutMakesADraftPendingOrderWithTheCartsLinesAndDetachesTheCart()
    {
        // The Including setting is copied to the order's VatPrices.
        using var host = new ShopTestHost(new() { ["Cart:cart_display_prices_vat"] = "Including" });
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = ShopData.FilledCart(host, a, b);
        request.Domain = ShopTestHost.Save(new DomainEntity { Name = "shop.example" });
        // Only a few buyer fields are set, and the order copies them.
        cart.SaveCartNaw(request, new CartNawModel { Legal = Legal.Company, Company = "Acme", Surname = "Vries", FkIso3166 = 56 });

        ShopOrderEntity order;
        using (var entityHelper = EntityHelper.Create())
        {
            var cartEntity = cart.GetOrCreateCart(entityHelper, request);
            var content = cart.GetCartContent(entityHelper, cartEntity);
            // The order takes its totals from the cart content, which taxes all 59.00 at 21%:
            // 71.39 incl and 12.39 tax.
            order = cart.CreateOrderEntity(request, cartEntity, content, cart.Tax, true);
            order.Save(entityHelper);
            foreach (var line in content.CartLines)
                cart.CreateShopOrderArticle(order, line).Save(entityHelper);
        }
        // Detaching after the order leaves the next GetCart empty.
        cart.DetachCurrent(request);

        // The order starts as a pending draft in test mode, for the request's domain.
        Assert.Equal((request.Domain.Id, ShopOrderState.Draft, ShopOrderPaymentState.Pending, VatPrices.Including, true),
            (order.FkStore.Value, order.State.Value, order.PaymentState.Value, order.VatPrices.Value, order.TestMode.Value));
        Assert.Equal((Legal.Company, "Acme", "Vries", 56u), (order.Legal.Value, order.Company, order.Surname, order.FkCountry.Value));
        Assert.Equal(59.00, order.TotalExcl.Value, 2);
        Assert.Equal(71.39, order.TotalIncl.Value, 2);
        Assert.Equal(12.39, order.TotalTax.Value, 2);
        var saved = cart.GetOrder(order.Id);
        // A keeps its merged line, 5 × 10.0 = 50.0, and each B line is 1 × 4.5.
        Assert.Equal([(a.Id, 5.0, 10.0, 50.0), (b.Id, 1.0, 4.5, 4.5), (b.Id, 1.0, 4.5, 4.5)],
            saved.Articles.Select(l => (l.FkArticle.Value, l.Quantity.Value, l.PricePerUnit.Value, l.PriceTotal.Value)));
        // Joining articles to order lines through their relation finds exactly the two order lines
        // of B, so each order line refers to its article.
        using (var entityHelper = EntityHelper.Create())
            Assert.Equal(saved.Articles.Where(l => l.FkArticle == b.Id).Select(l => l.Id), entityHelper.FetchListSingleField<uint>(ShopOrderArticlesFields.Id,
                new Query().SetTable(ShopArticleFields.Table).AddJoin(ShopArticleFields.Relations.ShopOrderLine).AddCondition(ShopArticleFields.Id == b.Id)));
        Assert.Empty(cart.GetCart(request).Cart);
    }

    [Fact]
    public void AnOrderFromTheCartOverviewTakesItsTotalsFromTheOverview()
    {
        using var host = new ShopTestHost();
        var (a, b) = ShopData.Catalog();
        var cart = host.Get<ICartHelper>();
        var request = ShopData.FilledCart(host, a, b);
        cart.SaveCartNaw(request, new CartNawModel { Legal = Legal.Company, Gender = Gender.F, Company = "Acme", Department = "Sales" });

        using var entityHelper = EntityHelper.Create();
        // With the cart overview as content, the totals are worked out per line: 70.31 incl and
        // 11.31 tax, as in GetCart.
        var order = cart.CreateOrderEntity(request, cart.GetOrCreateCart(entityHelper, request), cart.GetCart(request), cart.Tax, false);

        Assert.Equal((Legal.Company, Gender.F, "Acme", "Sales"), (order.Legal.Value, order.Gender.Value, order.Company, order.Department));
        Assert.Equal(59.00, order.TotalExcl.Value, 2);
        Assert.Equal(70.31, order.TotalIncl.Value, 2);
        Assert.Equal(11.31, order.TotalTax.Value, 2);
    }

    [Fact]
    public void GetOrderTotalsTheTopLevelLinesAtTheHighRateAndFindsTheShopOfTheOrdersDomain()
    {
        using var host = new ShopTestHost();
        ShopData.Vat(TaxRate.High, 21);
        ShopData.Vat(TaxRate.Low, 9);
        var cart = host.Get<ICartHelper>();
        var domain = ShopTestHost.Save(new DomainEntity { Name = "shop.example" });
        // A shop of another domain, which GetOrder must not pick.
        ShopTestHost.Save(new ShopEntity { FkDomain = domain.Id + 1, OrderPrefix = "X", Label = "Other" });
        ShopTestHost.Save(new ShopEntity { FkDomain = domain.Id, OrderPrefix = "W", Label = "Webshop" });
        var created = new DateTime(2026, 3, 1);
        var order = ShopTestHost.Save(new ShopOrderEntity { FkStore = domain.Id, DateCreated = created, TestMode = true });
        // Only the top-level line counts; its child of 40 is left out of the totals.
        var line = ShopTestHost.Save(new ShopOrderArticlesEntity { FkOrder = order.Id, PriceTotal = 100 });
        ShopTestHost.Save(new ShopOrderArticlesEntity { FkOrder = order.Id, PkId = line.Id, PriceTotal = 40 });
        var empty = ShopTestHost.Save(new ShopOrderEntity { FkStore = domain.Id, DateCreated = created });

        var model = cart.GetOrder(order.Id);

        // An unknown id and an order without lines both give null.
        Assert.Null(cart.GetOrder(999));
        Assert.Null(cart.GetOrder(empty.Id));
        // 100 at the high 21% gives 21 tax and 121 incl.
        Assert.Equal((100.0, 21.0, 121.0), (model.Order.TotalExcl.Value, model.Order.TotalTax.Value, model.Order.TotalIncl.Value));
        Assert.Equal(("Webshop", "W"), (model.Shop.Label, model.OrderPrefix));
        // The number is the prefix, the year of DateCreated, a dot and the id, with "[TEST]" for
        // an order in test mode.
        Assert.Equal($"W2026.{order.Id}[TEST]", model.OrderNumber);
        // Without test mode there is no suffix, and the id is not padded.
        Assert.Equal("W2026.17", new OrderOverviewModel { OrderPrefix = "W", Order = new ShopOrderEntity { Id = 17, DateCreated = created } }.OrderNumber);
    }

    [Theory]
    [InlineData(Legal.Company, 56u, new[] { "Acme", "T.a.v. Jan de Vries", "Dorpsstraat 1", "1234 AB Utrecht", "Belgium" })]
    [InlineData(null, 528u, new[] { "Acme", "T.a.v. Jan de Vries", "Dorpsstraat 1", "1234 AB Utrecht" })]
    [InlineData(Legal.Private, 528u, new[] { "Jan de Vries", "Dorpsstraat 1", "1234 AB Utrecht" })]
    public void AanhefFollowsLegalAndBothAddOnlyAForeignCountry(Legal? legal, uint country, string[] aanhef)
    {
        var model = new OrderOverviewModel
        {
            Order = new ShopOrderEntity
            {
                Legal = legal, Company = "Acme", Firstname = "Jan", Prefix = "de", Surname = "Vries", Address = "Dorpsstraat 1",
                Postalcode = "1234 AB", City = "Utrecht", FkCountry = country, Phone = "030 1234567", Email = "jan@example.nl",
            },
        };

        // Company and a missing Legal both give the company line and a "T.a.v." name line, while a
        // private buyer gives just the name; country 56 adds "Belgium", and 528 adds nothing.
        Assert.Equal(aanhef, model.Aanhef);
        // AddressLines starts with the company and the name whatever Legal is, then the address
        // and country lines of the aanhef, then phone and e-mail.
        Assert.Equal(["Acme", "Jan de Vries", .. aanhef.Where(l => l != "Acme" && !l.Contains("Jan")), "030 1234567", "jan@example.nl"], model.AddressLines);
    }

    /// <summary>
    /// Null stays null; otherwise this gives the date that many days from now, with negative days
    /// in the past.
    /// </summary>
    private static DateTime? DaysFromNow(int? days) => days == null ? null : DateTime.Now.AddDays(days.Value);

    /// <summary>
    /// Row 2 has a payment and a credit note but no invoice ID or number, and stays Open; row 4 has
    /// a number and a past due date but no payment, so it is Overdue despite its credit note; row 6
    /// has a payment and a credit note, so it is Credited.
    /// </summary>
    [Theory]
    [InlineData(null, null, null, null, null, InvoiceState.Open)]
    [InlineData(null, null, -1, 3u, null, InvoiceState.Open)]
    [InlineData("F1", null, null, null, 1, InvoiceState.Pending)]
    [InlineData(null, 5u, null, 3u, -1, InvoiceState.Overdue)]
    [InlineData(null, 5u, -1, null, -1, InvoiceState.Paid)]
    [InlineData("F1", null, -1, 3u, null, InvoiceState.Credited)]
    public void InvoiceStateFollowsNumberPaymentCreditAndDueDate(string invoiceId, uint? number, int? paidDays, uint? creditNota, int? dueDays, InvoiceState state)
    {
        var model = new ShopInvoiceDetailsModel
        {
            InvoiceID = invoiceId, InvoiceNumber = number, CreditNota = creditNota,
            InvoicePaidDate = DaysFromNow(paidDays), InvoiceDueDate = DaysFromNow(dueDays),
        };

        Assert.Equal(state, model.State);
    }

    [Fact]
    public void InvoiceOrderNumberComesFromTheLowestLinkedOrder()
    {
        var model = new ShopInvoiceDetailsModel { OrderPrefix = "SO", ShopOrderDateCreated = new DateTime(2024, 5, 1), FkShopOrders = [52, 37, 41] };
        // The lowest of 52, 37 and 41 is used, padded to four digits, after the prefix and the
        // year of ShopOrderDateCreated.
        Assert.Equal("SO2024.0037", model.OrderNumber);

        model.FkShopOrders = null;
        // Without linked orders there is no number.
        Assert.Null(model.OrderNumber);
    }

    [Fact]
    public void ShopOrderModelNameSkipsAnEmptyPrefixAndTheNumberIsTheId()
    {
        // Without a prefix the name has a single space.
        Assert.Equal("Jan Vries", new ShopOrderModel<object> { Firstname = "Jan", Surname = "Vries" }.Name);
        Assert.Equal("17", new ShopOrderModel<object> { Id = 17 }.OrderNummer);
        // Without an Id the number is empty.
        Assert.Equal("", new ShopOrderModel<object>().OrderNummer);
    }
}
