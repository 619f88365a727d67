using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_payment; only named by ShopPaymentFieldIndex.
/// </summary>
[EntityTable(TableName = "shop_payment")]
public class ShopPaymentFields : EntityFieldsBase<ShopPaymentFields>
{
    static ShopPaymentFields() => InitFields();
}
