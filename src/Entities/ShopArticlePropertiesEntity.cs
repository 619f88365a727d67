/*
 * Typed wrapper over a row of the shop article properties table. Each property reads through
 * GetValue<T> and writes through the base indexer, using the Field member of its
 * ShopArticlePropertiesFields descriptor.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

public class ShopArticlePropertiesEntity : EntityBase
{
    public ShopArticlePropertiesEntity() : base(ShopArticlePropertiesFields.Table)
    { }

    public UInt32 Id
    {
        get { return GetValue<UInt32>(ShopArticlePropertiesFields.Id.Field); }
        set { this[ShopArticlePropertiesFields.Id.Field] = value; }
    }

    public UInt32? FkShopArticle
    {
        get { return GetValue<UInt32?>(ShopArticlePropertiesFields.FkShopArticle.Field); }
        set { this[ShopArticlePropertiesFields.FkShopArticle.Field] = value; }
    }

    /// <summary>
    /// Value is stored and returned as a plain string; any parsing is left to callers.
    /// </summary>
    public string Value
    {
        get { return GetValue<String>(ShopArticlePropertiesFields.Value.Field); }
        set { this[ShopArticlePropertiesFields.Value.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopArticlePropertiesFields.DateModified.Field); }
        set { this[ShopArticlePropertiesFields.DateModified.Field] = value; }
    }
}
