/*
 * A generic cart overview holding customer details, cost parts and totals for any CartArticleModel
 * subtype. FkCart is left out of data-contract serialization by IgnoreDataMember.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaraNo.Shop.Cart;

public class OrderOverviewConfirmationModel<T> where T : CartArticleModel
{
    [IgnoreDataMember]
    public uint? FkCart { get; set; }
    public List<T> Cart { get; set; }
    public CartNawModel Naw { get; set; }

    public float? ShippingCosts { get; set; }

    public float? Discount { get; set; }

    public float? Tax { get; set; }

    public float? TotalExclTax { get; set; }
    public float? TotalTax { get; set; }

    public float? TotaalInclTax { get; set; }

    public bool? AllowOnlinePayment { get; set; }
}
