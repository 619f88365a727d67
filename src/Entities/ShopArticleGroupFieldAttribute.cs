/*
 * Marks a property as referring to one column of the shop article group table, chosen by an enum
 * value, and may appear several times on one property. Field maps that value to a
 * ShopArticleGroupFields descriptor on every read, so changing FieldIndex later changes the
 * result.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopArticleGroupFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopArticleGroupFieldIndex FieldIndex { get; set; }

    public ShopArticleGroupFieldAttribute(ShopArticleGroupFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopArticleGroupFieldIndex.Id: return ShopArticleGroupFields.Id;
                case ShopArticleGroupFieldIndex.PkId: return ShopArticleGroupFields.PkId;
                case ShopArticleGroupFieldIndex.Label: return ShopArticleGroupFields.Label;
                case ShopArticleGroupFieldIndex.DateCreated: return ShopArticleGroupFields.DateCreated;
                case ShopArticleGroupFieldIndex.DateRemoved: return ShopArticleGroupFields.DateRemoved;
                case ShopArticleGroupFieldIndex.DateModified: return ShopArticleGroupFields.DateModified;
            }
            // Any FieldIndex value without a case above, such as one cast from an unlisted
            // integer, yields null rather than an exception.
            return null;
        }
    }
}
