using System.Collections.Generic;

namespace QuaraNo.Shop.Cart;

/// <summary>
/// The lines of a cart with their total, without and with tax; both totals stay null for an empty
/// cart.
/// </summary>
public class CartContent
{
    public List<CartArticleModel> CartLines { get; set; }
    public float? Total { get; set; }
    public float? TotalWithTax { get; set; }
}
