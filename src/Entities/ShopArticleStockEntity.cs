/*
 * Typed wrapper over a row of the shop article stock table. It links a quantity and unit price to
 * an article, session, account and supplier, along with order, receipt, creation and modification
 * dates. Getters read through GetValue<T> and setters write through the base indexer, using the
 * Field member of a ShopArticleStockFields descriptor.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

public class ShopArticleStockEntity : EntityBase
{
    public ShopArticleStockEntity() : base(ShopArticleStockFields.Table)
    { }

    public UInt32 Id
    {
        get { return GetValue<UInt32>(ShopArticleStockFields.Id.Field); }
        set { this[ShopArticleStockFields.Id.Field] = value; }
    }

    /// <summary>
    /// The property is named FkShopArticle but uses the FkArticle descriptor, so renaming either
    /// side means keeping this mapping in step.
    /// </summary>
    public UInt32? FkShopArticle
    {
        get { return GetValue<UInt32?>(ShopArticleStockFields.FkArticle.Field); }
        set { this[ShopArticleStockFields.FkArticle.Field] = value; }
    }

    public UInt32? FkSession
    {
        get { return GetValue<UInt32?>(ShopArticleStockFields.FkSession.Field); }
        set { this[ShopArticleStockFields.FkSession.Field] = value; }
    }

    public UInt32? FkAccount
    {
        get { return GetValue<UInt32?>(ShopArticleStockFields.FkAccount.Field); }
        set { this[ShopArticleStockFields.FkAccount.Field] = value; }
    }

    /// <summary>
    /// Likewise, FkNawSupplier reads and writes the FkSupplier descriptor.
    /// </summary>
    public UInt32? FkNawSupplier
    {
        get { return GetValue<UInt32?>(ShopArticleStockFields.FkSupplier.Field); }
        set { this[ShopArticleStockFields.FkSupplier.Field] = value; }
    }

    /// <summary>
    /// Quantity is a signed Int32?, so the type allows negative values.
    /// </summary>
    public Int32? Quantity
    {
        get { return GetValue<Int32?>(ShopArticleStockFields.Quantity.Field); }
        set { this[ShopArticleStockFields.Quantity.Field] = value; }
    }

    /// <summary>
    /// PricePerUnit is a single-precision float, unlike the Double? Price in
    /// ShopArticleStateEntity.
    /// </summary>
    public Single? PricePerUnit
    {
        get { return GetValue<Single?>(ShopArticleStockFields.PricePerUnit.Field); }
        set { this[ShopArticleStockFields.PricePerUnit.Field] = value; }
    }

    public DateTime? DateOrder
    {
        get { return GetValue<DateTime?>(ShopArticleStockFields.DateOrder.Field); }
        set { this[ShopArticleStockFields.DateOrder.Field] = value; }
    }

    public DateTime? DateReceived
    {
        get { return GetValue<DateTime?>(ShopArticleStockFields.DateReceived.Field); }
        set { this[ShopArticleStockFields.DateReceived.Field] = value; }
    }

    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(ShopArticleStockFields.DateCreated.Field); }
        set { this[ShopArticleStockFields.DateCreated.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopArticleStockFields.DateModified.Field); }
        set { this[ShopArticleStockFields.DateModified.Field] = value; }
    }
}
