/*
 * Typed wrapper over a row of the shop article state table, which ties a price, a Vat value, an
 * inactive flag and a date range to an article through FkShopArticle. Getters read through
 * GetValue<T> and setters write through the base indexer, each keyed by the Field member of a
 * ShopArticleStateFields descriptor.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

public class ShopArticleStateEntity : EntityBase
{
    public ShopArticleStateEntity() : base(ShopArticleStateFields.Table)
    { }

    public UInt32 Id
    {
        get { return GetValue<UInt32>(ShopArticleStateFields.Id.Field); }
        set { this[ShopArticleStateFields.Id.Field] = value; }
    }

    public UInt32? FkShopArticle
    {
        get { return GetValue<UInt32?>(ShopArticleStateFields.FkShopArticle.Field); }
        set { this[ShopArticleStateFields.FkShopArticle.Field] = value; }
    }

    public Double? Price
    {
        get { return GetValue<Double?>(ShopArticleStateFields.Price.Field); }
        set { this[ShopArticleStateFields.Price.Field] = value; }
    }

    /// <summary>
    /// Vat is requested from GetValue as TaxRate? rather than as a number like Price.
    /// </summary>
    public TaxRate? Vat
    {
        get { return GetValue<TaxRate?>(ShopArticleStateFields.Vat.Field); }
        set { this[ShopArticleStateFields.Vat.Field] = value; }
    }

    public Boolean? Inactive
    {
        get { return GetValue<Boolean?>(ShopArticleStateFields.Inactive.Field); }
        set { this[ShopArticleStateFields.Inactive.Field] = value; }
    }

    /// <summary>
    /// DateFrom and DateTill are set independently; nothing here checks that one precedes the
    /// other.
    /// </summary>
    public DateTime? DateFrom
    {
        get { return GetValue<DateTime?>(ShopArticleStateFields.DateFrom.Field); }
        set { this[ShopArticleStateFields.DateFrom.Field] = value; }
    }

    public DateTime? DateTill
    {
        get { return GetValue<DateTime?>(ShopArticleStateFields.DateTill.Field); }
        set { this[ShopArticleStateFields.DateTill.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopArticleStateFields.DateModified.Field); }
        set { this[ShopArticleStateFields.DateModified.Field] = value; }
    }
}
