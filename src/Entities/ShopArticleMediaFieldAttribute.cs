/*
 * Attribute for properties that names one shop article media column through a
 * ShopArticleMediaFieldIndex value and may be applied several times to the same property. The
 * Field getter runs the switch on each read and maps the index to the matching
 * ShopArticleMediaFields descriptor. It falls through to null for any index with no case.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopArticleMediaFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopArticleMediaFieldIndex FieldIndex { get; set; }

    public ShopArticleMediaFieldAttribute(ShopArticleMediaFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopArticleMediaFieldIndex.Id: return ShopArticleMediaFields.Id;
                case ShopArticleMediaFieldIndex.FkArticle: return ShopArticleMediaFields.FkArticle;
                case ShopArticleMediaFieldIndex.FkMimetype: return ShopArticleMediaFields.FkMimetype;
                case ShopArticleMediaFieldIndex.Prio: return ShopArticleMediaFields.Prio;
                case ShopArticleMediaFieldIndex.Filename: return ShopArticleMediaFields.Filename;
                // The enum names PathThumbSmall and PathThumbBig map to the descriptors
                // PathThumbnailSmall and PathThumbnailBig, so a search by one spelling misses the
                // other.
                case ShopArticleMediaFieldIndex.PathThumbSmall: return ShopArticleMediaFields.PathThumbnailSmall;
                case ShopArticleMediaFieldIndex.PathThumbBig: return ShopArticleMediaFields.PathThumbnailBig;
                case ShopArticleMediaFieldIndex.DateCreated: return ShopArticleMediaFields.DateCreated;
                case ShopArticleMediaFieldIndex.DateModified: return ShopArticleMediaFields.DateModified;
            }
            return null;
        }
    }
}
