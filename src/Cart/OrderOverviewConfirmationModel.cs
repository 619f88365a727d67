/*
 * A smaller, non-generic overview: lines, customer details and three totals, with no shipping,
 * discount or payment fields.
 */
using System.Collections.Generic;

namespace QuaraNo.Shop.Cart;

public class OrderOverviewConfirmationModel
{
    public List<CartArticleModel> Cart { get; set; }
    public CartNawModel Naw { get; set; }

    public float? TotalExclTax { get; set; }
    public float? TotalTax { get; set; }

    public float? TotaalInclTax { get; set; }
}
