/*
 * Repeatable property attribute that selects a shop article state column through
 * ShopArticleStateFieldIndex. Field evaluates the switch on every read, so it follows the current
 * FieldIndex. It returns the matching ShopArticleStateFields descriptor, the same object whose
 * Field member ShopArticleStateEntity uses for its reads and writes.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopArticleStateFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopArticleStateFieldIndex FieldIndex { get; set; }

    public ShopArticleStateFieldAttribute(ShopArticleStateFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopArticleStateFieldIndex.Id: return ShopArticleStateFields.Id;
                case ShopArticleStateFieldIndex.FkShopArticle: return ShopArticleStateFields.FkShopArticle;
                case ShopArticleStateFieldIndex.Price: return ShopArticleStateFields.Price;
                case ShopArticleStateFieldIndex.Vat: return ShopArticleStateFields.Vat;
                case ShopArticleStateFieldIndex.Inactive: return ShopArticleStateFields.Inactive;
                case ShopArticleStateFieldIndex.DateFrom: return ShopArticleStateFields.DateFrom;
                case ShopArticleStateFieldIndex.DateTill: return ShopArticleStateFields.DateTill;
                case ShopArticleStateFieldIndex.DateModified: return ShopArticleStateFields.DateModified;
            }
            // Index values without a case, including any cast from an unlisted integer, produce
            // null.
            return null;
        }
    }
}
