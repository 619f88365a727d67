/*
 * Lets a model property refer to an order line column by ShopOrderArticlesFieldIndex, because an
 * attribute argument can be an enum value but not the static field itself. The Field override
 * switches that value to the ShopOrderArticlesFields member of the same name, with one case for
 * each property of ShopOrderArticlesEntity.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several order line fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopOrderArticlesFieldAttribute : EntityFieldReferenceAttribute
{
    /// <summary>
    /// The setter is public, so FieldIndex can also be given as a named argument, and Field reads
    /// it anew on each access.
    /// </summary>
    public ShopOrderArticlesFieldIndex FieldIndex { get; set; }

    public ShopOrderArticlesFieldAttribute(ShopOrderArticlesFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                // Case names match field names one to one. For example, PkId returns
                // ShopOrderArticlesFields.PkId, the parent line's key.
                case ShopOrderArticlesFieldIndex.Id: return ShopOrderArticlesFields.Id;
                case ShopOrderArticlesFieldIndex.PkId: return ShopOrderArticlesFields.PkId;
                case ShopOrderArticlesFieldIndex.FkOrder: return ShopOrderArticlesFields.FkOrder;
                case ShopOrderArticlesFieldIndex.FkArticle: return ShopOrderArticlesFields.FkArticle;
                case ShopOrderArticlesFieldIndex.FkArticleGroup: return ShopOrderArticlesFields.FkArticleGroup;
                case ShopOrderArticlesFieldIndex.FkArticleType: return ShopOrderArticlesFields.FkArticleType;
                case ShopOrderArticlesFieldIndex.Description: return ShopOrderArticlesFields.Description;
                case ShopOrderArticlesFieldIndex.DescriptionInfo: return ShopOrderArticlesFields.DescriptionInfo;
                case ShopOrderArticlesFieldIndex.Quantity: return ShopOrderArticlesFields.Quantity;
                case ShopOrderArticlesFieldIndex.PricePerUnit: return ShopOrderArticlesFields.PricePerUnit;
                case ShopOrderArticlesFieldIndex.PriceTotal: return ShopOrderArticlesFields.PriceTotal;
                case ShopOrderArticlesFieldIndex.PerUnit: return ShopOrderArticlesFields.PerUnit;
                case ShopOrderArticlesFieldIndex.AdditionalJson: return ShopOrderArticlesFields.AdditionalJson;
                case ShopOrderArticlesFieldIndex.DateCreated: return ShopOrderArticlesFields.DateCreated;
                case ShopOrderArticlesFieldIndex.DateModified: return ShopOrderArticlesFields.DateModified;
            }
            // A FieldIndex that no case matches ends here with null, which the caller receives in
            // place of a field.
            return null;
        }
    }
}
