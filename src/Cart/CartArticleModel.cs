using System.Collections.Generic;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Cart;

/// <summary>
/// One cart line as projected from the cart line, its article and the article's current state;
/// lines with a PkCartArticle are bundled as Children of their parent line.
/// </summary>
public class CartArticleModel
{
    public uint? FkCartArticle { get; set; }
    public uint? PkCartArticle { get; set; }
    public uint? FkArticle { get; set; }
    public uint? FkArticleGroup { get; set; }
    public uint? FkArticleType { get; set; }
    public string Description { get; set; }
    public string DescriptionInfo { get; set; }
    public string AdditionalJson { get; set; }
    public bool? PerUnit { get; set; }
    public TaxRate? VatType { get; set; }
    public uint? Quantity { get; set; }
    public float? PricePerUnit { get; set; }

    /// <summary>
    /// Price per unit times quantity, with a missing quantity counted as 1 as in UpdateParent:
    /// 2 x 5.00 gives 10.00. Null when there is no price per unit.
    /// </summary>
    public float? PriceTotal => PricePerUnit * (Quantity ?? 1u);

    public List<CartArticleModel> Children { get; set; }
}
