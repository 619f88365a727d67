/*
 * Maps one ShopFields row onto typed properties. The constructor binds the table, and each
 * property reads with GetValue and writes through the base indexer, keyed by its ShopFields
 * member. AddShop registers an EntityCollectionCache of this type as a singleton.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// A shop of one domain; OrderPrefix starts the order numbers of that shop.
/// </summary>
public class ShopEntity : EntityBase
{
    public ShopEntity() : base(ShopFields.Table) { }

    public uint Id
    {
        get { return GetValue<uint>(ShopFields.Id.Field); }
        set { this[ShopFields.Id.Field] = value; }
    }

    public uint? FkDomain
    {
        get { return GetValue<uint?>(ShopFields.FkDomain.Field); }
        set { this[ShopFields.FkDomain.Field] = value; }
    }

    public string OrderPrefix
    {
        get { return GetValue<string>(ShopFields.OrderPrefix.Field); }
        set { this[ShopFields.OrderPrefix.Field] = value; }
    }

    public string Label
    {
        get { return GetValue<string>(ShopFields.Label.Field); }
        set { this[ShopFields.Label.Field] = value; }
    }

    /// <summary>
    /// Only a modified date is kept for a shop; this table has no DateCreated column.
    /// </summary>
    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopFields.DateModified.Field); }
        set { this[ShopFields.DateModified.Field] = value; }
    }
}
