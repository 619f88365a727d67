using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_order_invoice_paid; only the invoice key that ShopOrderInvoiceFields joins on.
/// </summary>
[EntityTable(TableName = "shop_order_invoice_paid")]
public class ShopOrderInvoicePaidFields : EntityFieldsBase<ShopOrderInvoicePaidFields>
{
    static ShopOrderInvoicePaidFields() => InitFields();

    [EntityFieldIndex("ix_shop_invoice")]
    [EntityFieldDescription(Name = "fk_shop_invoice", FieldType = typeof(uint?))]
    public static EntityField FkShopInvoice { get; private set; }
}
