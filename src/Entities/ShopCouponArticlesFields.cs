using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// Column metadata for shop_coupon_articles; only named by ShopCouponArticlesFieldIndex.
/// </summary>
[EntityTable(TableName = "shop_coupon_articles")]
public class ShopCouponArticlesFields : EntityFieldsBase<ShopCouponArticlesFields>
{
    static ShopCouponArticlesFields() => InitFields();
}
