/*
 * Holds the column metadata of shop_order_payments, here only date_modified; nothing in this class
 * assigns that property, so filling it is left to InitFields in the static constructor.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_order_payments; only named by ShopOrderPaymentsFieldIndex.
/// </summary>
[EntityTable(TableName = "shop_order_payments")]
public class ShopOrderPaymentsFields : EntityFieldsBase<ShopOrderPaymentsFields>
{
    static ShopOrderPaymentsFields() => InitFields();

    /// <summary>
    /// Flagged as the table's last-modified column and typed DateTime?, so the column may hold no
    /// date.
    /// </summary>
    [EntityFieldLastModifiedIndex]
    [EntityFieldDescription(Name = "date_modified", FieldType = typeof(DateTime?))]
    public static EntityField DateModified { get; private set; }
}
