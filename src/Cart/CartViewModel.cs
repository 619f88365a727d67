/*
 * A cart summary holding only a nullable item count, the type GetSummary returns.
 */
namespace QuaraNo.Shop.Cart;

public class CartViewModel
{
    public int? Items { get; set; }
}
