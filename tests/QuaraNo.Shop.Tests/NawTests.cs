/*
 * Checks how buyer details are saved on the cart, read back and validated. Buyer gives a complete
 * company buyer with an alternative delivery address and lets each test change single fields.
 * Errors runs full DataAnnotations validation and passes a request of the host as the validation
 * context's service provider; the country rule's outcome follows the host's settings. CartModified
 * reads the cart's modified time, which shows whether a save wrote the cart. The last test checks
 * CartSettings as read from the "Cart" configuration section.
 */
using System.ComponentModel.DataAnnotations;
using QuaraNo.Cms;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Cart;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Tests;

public class NawTests
{
    /// <summary>
    /// The change runs after every field is set, so a test states only what differs from the
    /// complete buyer.
    /// </summary>
    private static CartNawModel Buyer(Action<CartNawModel> change = null)
    {
        var model = new CartNawModel
        {
            Legal = Legal.Company, Company = "Acme", Department = "Sales", Function = "Buyer", Gender = Gender.F,
            Firstname = "Jan", SurnamePrefix = "de", Surname = "Vries", Address = "Dorpsstraat 1", PostalCode = "1234 AB",
            City = "Utrecht", FkIso3166 = 528, Phone = "030 1234567", Mobile = "0612345678", Email = "jan@example.nl",
            InvoiceEmail = "factuur@example.nl", Reference = "PO-1", Comment = "Bel aan", TaxNumber = "NL001",
            AlternativeDeliveryAddress = true, AlternativeSurname = "Jansen", AlternativePrefix = "van",
            AlternativeFirstname = "Piet", AlternativeAddress = "Kerkweg 2", AlternativePostalCode = "4321 BA", AlternativeCity = "Gouda",
        };
        change?.Invoke(model);
        return model;
    }

    private static List<string> Errors(CartNawModel model, IServiceProvider services)
    {
        var results = new List<ValidationResult>();
        // validateAllProperties is true, so format and length attributes are checked as well as
        // Required; the returned bool is not used because the list carries the errors.
        Validator.TryValidateObject(model, new ValidationContext(model, services, null), results, true);
        // Each error becomes "Member: message", so tests can match either the whole text or only
        // the part before the colon.
        return results.Select(r => $"{string.Join(",", r.MemberNames)}: {r.ErrorMessage}").ToList();
    }

    private static DateTime? CartModified(ICartHelper cart, CmsRequestContext request)
    {
        using var entityHelper = EntityHelper.Create();
        // GetOrCreateCart gives the request's existing cart here, since SaveCartNaw was called
        // first.
        return cart.GetOrCreateCart(entityHelper, request).DateModified;
    }

    [Fact]
    public void SavedBuyerDetailsComeBackFieldForField()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        var saved = Buyer();
        // Before any save, neither the request nor the helper has details.
        Assert.Null(request.CartNaw());
        Assert.Null(cart.CartNaw(request));

        cart.SaveCartNaw(request, saved);

        // The helper and the request's own extension must both give back every property equal to
        // what was saved, compared with Equals and with the property name as the failure message.
        foreach (var read in new[] { cart.CartNaw(request), request.CartNaw() })
            foreach (var property in typeof(CartNawModel).GetProperties())
                Assert.True(Equals(property.GetValue(saved), property.GetValue(read)), property.Name);
    }

    [Fact]
    public void APrivateBuyerKeepsNoCompanyFieldsAndNoAlternativeClearsTheDeliveryFields()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        cart.SaveCartNaw(request, Buyer(m => m.FkIso3166 = 56));

        // The second save makes the buyer private, with no alternative address and no country.
        cart.SaveCartNaw(request, Buyer(m => { m.Legal = Legal.Private; m.AlternativeDeliveryAddress = false; m.FkIso3166 = null; }));

        var read = cart.CartNaw(request);
        // Company fields are dropped for a private buyer, and delivery fields are dropped without
        // the alternative, while the surname stays.
        Assert.All(new[] { read.Company, read.Department, read.Function, read.AlternativeSurname, read.AlternativePrefix,
            read.AlternativeFirstname, read.AlternativeAddress, read.AlternativePostalCode, read.AlternativeCity }, Assert.Null);
        Assert.Equal("Vries", read.Surname);
        // A null country is not stored: it comes back as 528, not as the 56 of the first save.
        Assert.Equal(528u, read.FkIso3166);
    }

    [Fact]
    public void TheCartIsWrittenOnlyWhenAFieldChanged()
    {
        using var host = new ShopTestHost();
        var cart = host.Get<ICartHelper>();
        var request = host.NewRequest();
        cart.SaveCartNaw(request, Buyer());
        var modified = CartModified(cart, request);

        // The pause makes sure a second write would give a different modified time, so an equal
        // time shows that nothing was written.
        Thread.Sleep(20);
        cart.SaveCartNaw(request, Buyer());
        Assert.Equal(modified, CartModified(cart, request));

        // One changed field is enough for the cart to be written again.
        cart.SaveCartNaw(request, Buyer(m => m.City = "Gouda"));
        Assert.NotEqual(modified, CartModified(cart, request));
    }

    [Fact]
    public void ACompleteDutchPrivateBuyerPassesAndACompanyWithoutCompanyFailsOnThatAlone()
    {
        using var host = new ShopTestHost();

        // A private buyer without a company and with no alternative choice has no errors.
        Assert.Empty(Errors(Buyer(m => { m.Legal = Legal.Private; m.Company = null; m.AlternativeDeliveryAddress = null; }), host.NewRequest()));
        // A company buyer with every field but the company gets exactly one error.
        Assert.Equal(["Company: The Company field is required."], Errors(Buyer(m => m.Company = null), host.NewRequest()));
    }

    [Fact]
    public void RequiredMaxLengthPostalCodeEmailAndPhoneAreChecked()
    {
        using var host = new ShopTestHost();
        var request = host.NewRequest();

        // An empty model fails just these seven required fields, in this order.
        Assert.Equal(["Surname", "Firstname", "Address", "PostalCode", "City", "Phone", "Email"],
            Errors(new CartNawModel(), request).Select(e => e.Split(':')[0]));
        var wrong = Buyer(m =>
        {
            // 101 characters is over the surname's maximum length.
            m.Surname = new string('x', 101);
            // A five-digit postal code fails with country 528 but passes with 276 further down.
            m.PostalCode = "12345";
            m.Email = "jan@";
            m.InvoiceEmail = "factuur";
            m.Phone = "12-ab";
        });
        // The phone "12-ab" and the two incomplete e-mail addresses fail, and the errors come in
        // this member order.
        Assert.Equal(["Surname", "PostalCode", "Phone", "Email", "InvoiceEmail"], Errors(wrong, request).Select(e => e.Split(':')[0]));
        Assert.Empty(Errors(Buyer(m => { m.FkIso3166 = 276; m.PostalCode = "12345"; }), request));
    }

    [Fact]
    public void AlternativeDeliveryFieldsAreRequiredOnlyWhenChosen()
    {
        using var host = new ShopTestHost();
        var request = host.NewRequest();

        Assert.Equal(["AlternativeCity: The AlternativeCity field is required."], Errors(Buyer(m => m.AlternativeCity = null), request));
        // The prefix stays optional even when an alternative address is chosen.
        Assert.Empty(Errors(Buyer(m => m.AlternativePrefix = null), request));
        // Without the alternative, a missing alternative city is no error.
        Assert.Empty(Errors(Buyer(m => { m.AlternativeDeliveryAddress = false; m.AlternativeCity = null; }), request));
    }

    [Theory]
    [InlineData(null, 0)]
    [InlineData("true", 1)]
    public void ACountryIsRequiredOnlyWhenTheSettingSaysSo(string setting, int errors)
    {
        // Without a setting the host gets an empty configuration.
        using var host = new ShopTestHost(setting == null ? null : new() { ["Cart:shop_naw_requires_country"] = setting });
        var request = host.NewRequest();
        var found = Errors(Buyer(m => m.FkIso3166 = null), request);

        Assert.Equal(errors, found.Count);
        // Each error's message ends with the CMS text for "validate_field_required".
        Assert.All(found, e => Assert.EndsWith(request.CmsMessages("validate_field_required"), e));
        // A buyer with a country passes in both cases.
        Assert.Empty(Errors(Buyer(), request));
    }

    [Fact]
    public void CartSettingsReadsTheCartSectionOrGivesTheDefaults()
    {
        using (var host = new ShopTestHost())
        {
            var defaults = host.Get<CartSettings>();
            // Without settings: prices excluding VAT, a payment request timeout of 3600 and no
            // required country.
            Assert.Equal((VatPrices.Excluding, 3600, false), (defaults.DisplayPrices, defaults.TimeoutPaymentRequest, defaults.NawRequiresCountry));
        }
        using (var host = new ShopTestHost(new()
        {
            ["Cart:cart_display_prices_vat"] = "Including",
            ["Cart:timeout_payment_request"] = "60",
            ["Cart:shop_naw_requires_country"] = "true",
        }))
        {
            // Values are read as strings from keys in the "Cart" section: "Including", "60" and
            // "true".
            var read = host.Get<CartSettings>();
            Assert.Equal((VatPrices.Including, 60, true), (read.DisplayPrices, read.TimeoutPaymentRequest, read.NawRequiresCountry));
        }
    }
}
