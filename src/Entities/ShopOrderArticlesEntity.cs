/*
 * Maps one ShopOrderArticlesFields row onto typed properties, in the same way as the other
 * entities. The constructor binds the table, and each property reads with GetValue and writes
 * through the base indexer under its column's field. Amounts are held as double? here, while the
 * cart model holds them as uint? and float?.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// One line of an order, copied from a cart line; PkId points at the parent line of a child line.
/// </summary>
public class ShopOrderArticlesEntity : EntityBase
{
    public ShopOrderArticlesEntity() : base(ShopOrderArticlesFields.Table) { }

    public uint Id
    {
        get { return GetValue<uint>(ShopOrderArticlesFields.Id.Field); }
        set { this[ShopOrderArticlesFields.Id.Field] = value; }
    }

    /// <summary>
    /// Read as uint?, so a line can leave it unset. It holds the Id of another row of this same
    /// table, not a key into another table.
    /// </summary>
    public uint? PkId
    {
        get { return GetValue<uint?>(ShopOrderArticlesFields.PkId.Field); }
        set { this[ShopOrderArticlesFields.PkId.Field] = value; }
    }

    public uint? FkOrder
    {
        get { return GetValue<uint?>(ShopOrderArticlesFields.FkOrder.Field); }
        set { this[ShopOrderArticlesFields.FkOrder.Field] = value; }
    }

    public uint? FkArticle
    {
        get { return GetValue<uint?>(ShopOrderArticlesFields.FkArticle.Field); }
        set { this[ShopOrderArticlesFields.FkArticle.Field] = value; }
    }

    public uint? FkArticleGroup
    {
        get { return GetValue<uint?>(ShopOrderArticlesFields.FkArticleGroup.Field); }
        set { this[ShopOrderArticlesFields.FkArticleGroup.Field] = value; }
    }

    public uint? FkArticleType
    {
        get { return GetValue<uint?>(ShopOrderArticlesFields.FkArticleType.Field); }
        set { this[ShopOrderArticlesFields.FkArticleType.Field] = value; }
    }

    public string Description
    {
        get { return GetValue<string>(ShopOrderArticlesFields.Description.Field); }
        set { this[ShopOrderArticlesFields.Description.Field] = value; }
    }

    public string DescriptionInfo
    {
        get { return GetValue<string>(ShopOrderArticlesFields.DescriptionInfo.Field); }
        set { this[ShopOrderArticlesFields.DescriptionInfo.Field] = value; }
    }

    /// <summary>
    /// Held as double? rather than the cart's uint?, so any uint quantity and any float price fits
    /// exactly. For example, a quantity of 3 and a price of 4.5f become 3.0 and 4.5.
    /// </summary>
    public double? Quantity
    {
        get { return GetValue<double?>(ShopOrderArticlesFields.Quantity.Field); }
        set { this[ShopOrderArticlesFields.Quantity.Field] = value; }
    }

    public double? PricePerUnit
    {
        get { return GetValue<double?>(ShopOrderArticlesFields.PricePerUnit.Field); }
        set { this[ShopOrderArticlesFields.PricePerUnit.Field] = value; }
    }

    /// <summary>
    /// Stored, not derived: unlike CartArticleModel.PriceTotal, it is not recomputed from Quantity
    /// and PricePerUnit, so it keeps whatever value was last set. A line of 2 x 5.0 reads 10.0 only
    /// if a caller wrote 10.0.
    /// </summary>
    public double? PriceTotal
    {
        get { return GetValue<double?>(ShopOrderArticlesFields.PriceTotal.Field); }
        set { this[ShopOrderArticlesFields.PriceTotal.Field] = value; }
    }

    public bool? PerUnit
    {
        get { return GetValue<bool?>(ShopOrderArticlesFields.PerUnit.Field); }
        set { this[ShopOrderArticlesFields.PerUnit.Field] = value; }
    }

    /// <summary>
    /// Kept as a raw string; this class neither parses it nor checks that it is JSON.
    /// </summary>
    public string AdditionalJson
    {
        get { return GetValue<string>(ShopOrderArticlesFields.AdditionalJson.Field); }
        set { this[ShopOrderArticlesFields.AdditionalJson.Field] = value; }
    }

    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(ShopOrderArticlesFields.DateCreated.Field); }
        set { this[ShopOrderArticlesFields.DateCreated.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopOrderArticlesFields.DateModified.Field); }
        set { this[ShopOrderArticlesFields.DateModified.Field] = value; }
    }
}
