/*
 * Reads cart options under the "Cart" path through SettingsHelperBase. Each option falls back to
 * its attribute default: prices shown excluding VAT, a payment-request timeout of 3600, and no
 * country requirement for customer details.
 */
using QuaraNo.Common;
using QuaraNo.Common.Configuration;

using Microsoft.Extensions.Configuration;

using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Cart;

public class CartSettings(IConfiguration configuration) : SettingsHelperBase(PATH, configuration)
{
    private const string PATH = "Cart";

    [ConfigurationSetting(AppSetting = "cart_display_prices_vat", DefaultValue = VatPrices.Excluding)]
    public VatPrices DisplayPrices { get; private set; }

    [ConfigurationSetting("timeout_payment_request", DefaultValue = 3600)]
    public int TimeoutPaymentRequest { get; private set; }

    [ConfigurationSetting("shop_naw_requires_country", DefaultValue = false)]
    public bool NawRequiresCountry { get; private set; }
}
