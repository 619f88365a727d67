using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_order_payments_invoice, the link between a payment and an invoice.
/// </summary>
[EntityTable(TableName = "shop_order_payments_invoice")]
public class ShopOrderPaymentsInvoiceFields : EntityFieldsBase<ShopOrderPaymentsInvoiceFields>
{
    static ShopOrderPaymentsInvoiceFields() => InitFields();

    [EntityFieldDescription(Name = "fk_shop_order_payment", FieldType = typeof(uint?))]
    public static EntityField FkShopOrderPayment { get; private set; }

    [EntityFieldLastModifiedIndex]
    [EntityFieldDescription(Name = "date_modified", FieldType = typeof(DateTime?))]
    public static EntityField DateModified { get; private set; }
}
