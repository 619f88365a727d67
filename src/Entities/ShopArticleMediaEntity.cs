/*
 * Typed wrapper over a row of the shop article media table. EntityBase holds the values: each
 * getter reads through GetValue<T> and each setter writes through the base indexer. Both are keyed
 * by the Field member of a descriptor in ShopArticleMediaFields, the same descriptors that
 * ShopArticleMediaFieldAttribute hands out.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

public class ShopArticleMediaEntity : EntityBase
{
    /// <summary>
    /// Passing the table descriptor to the base ties this instance to that table before any field
    /// is read or written.
    /// </summary>
    public ShopArticleMediaEntity() : base(ShopArticleMediaFields.Table)
    { }

    /// <summary>
    /// Only Id is read as a non-nullable UInt32; every other column here uses a nullable type.
    /// </summary>
    public UInt32 Id
    {
        get { return GetValue<UInt32>(ShopArticleMediaFields.Id.Field); }
        set { this[ShopArticleMediaFields.Id.Field] = value; }
    }

    public UInt32? FkArticle
    {
        get { return GetValue<UInt32?>(ShopArticleMediaFields.FkArticle.Field); }
        set { this[ShopArticleMediaFields.FkArticle.Field] = value; }
    }

    public UInt32? FkMimetype
    {
        get { return GetValue<UInt32?>(ShopArticleMediaFields.FkMimetype.Field); }
        set { this[ShopArticleMediaFields.FkMimetype.Field] = value; }
    }

    public Int32? Prio
    {
        get { return GetValue<Int32?>(ShopArticleMediaFields.Prio.Field); }
        set { this[ShopArticleMediaFields.Prio.Field] = value; }
    }

    /// <summary>
    /// The three string columns share one pattern, and the entity neither validates nor trims what
    /// it stores.
    /// </summary>
    public string Filename
    {
        get { return GetValue<string>(ShopArticleMediaFields.Filename.Field); }
        set { this[ShopArticleMediaFields.Filename.Field] = value; }
    }

    public string PathThumbnailSmall
    {
        get { return GetValue<string>(ShopArticleMediaFields.PathThumbnailSmall.Field); }
        set { this[ShopArticleMediaFields.PathThumbnailSmall.Field] = value; }
    }

    public string PathThumbnailBig
    {
        get { return GetValue<string>(ShopArticleMediaFields.PathThumbnailBig.Field); }
        set { this[ShopArticleMediaFields.PathThumbnailBig.Field] = value; }
    }

    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(ShopArticleMediaFields.DateCreated.Field); }
        set { this[ShopArticleMediaFields.DateCreated.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopArticleMediaFields.DateModified.Field); }
        set { this[ShopArticleMediaFields.DateModified.Field] = value; }
    }
}
