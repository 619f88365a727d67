using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_coupon; only named by ShopCouponFieldIndex.
/// </summary>
[EntityTable(TableName = "shop_coupon")]
public class ShopCouponFields : EntityFieldsBase<ShopCouponFields>
{
    static ShopCouponFields() => InitFields();
}
