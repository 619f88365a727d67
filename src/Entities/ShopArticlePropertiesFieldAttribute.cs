/*
 * Repeatable property attribute that picks one shop article properties column by
 * ShopArticlePropertiesFieldIndex. Field maps the index to its ShopArticlePropertiesFields
 * descriptor on each read and returns null when no case matches, so callers must handle null.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopArticlePropertiesFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopArticlePropertiesFieldIndex FieldIndex { get; set; }

    public ShopArticlePropertiesFieldAttribute(ShopArticlePropertiesFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopArticlePropertiesFieldIndex.Id: return ShopArticlePropertiesFields.Id;
                case ShopArticlePropertiesFieldIndex.FkShopArticle: return ShopArticlePropertiesFields.FkShopArticle;
                case ShopArticlePropertiesFieldIndex.Value: return ShopArticlePropertiesFields.Value;
                case ShopArticlePropertiesFieldIndex.DateModified: return ShopArticlePropertiesFields.DateModified;
            }
            return null;
        }
    }
}
