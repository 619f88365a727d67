/*
 * Defines a dated article state holding price, inactive flag, VAT rate and a validity window, plus
 * a grouping of one article's states and a view-model subclass that adds no members. Attributes
 * map each property to its field; the EntityProjector(true) marks on Id and FkShopArticle set them
 * apart from the other properties.
 */
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Shop.Model
{
    /// <summary>
    /// Groups the state list under the id of the article it belongs to.
    /// </summary>
    public class ShopArticleStateOverviewModel
    {
        [EntityProjector(true)]
        [ShopArticleField(ShopArticleFieldIndex.Id)]
        public virtual uint? FkShopArticle { get; set; }

        public virtual System.Collections.Generic.List<ShopArticleStateModel> State { get; set; }
    }

    /// <summary>
    /// Adds no members; it has the same shape as ShopArticleStateModel.
    /// </summary>
    public class ShopArticleStateViewModel : ShopArticleStateModel
    {

    }

    public class ShopArticleStateModel
    {
        [EntityProjector(true)]
        [ShopArticleStateField(ShopArticleStateFieldIndex.Id)]
        public uint? Id { get; set; }
        [ShopArticleStateField(ShopArticleStateFieldIndex.FkShopArticle)]
        public uint? FkShopArticle { get; set; }
        [Required]
        [DataType(DataType.Currency)]
        [ShopArticleStateField(ShopArticleStateFieldIndex.Price)]
        public float? Price { get; set; }
        [ShopArticleStateField(ShopArticleStateFieldIndex.Inactive)]
        public bool? Inactive { get; set; }

        [Required]
        [ShopArticleStateField(ShopArticleStateFieldIndex.Vat)]
        public TaxRate? Vat { get; set; }

        /// <summary>
        /// A state with a null DateFrom never counts as current in IsCurrent, even though the value
        /// is nullable.
        /// </summary>
        [Required]
        [ShopArticleStateField(ShopArticleStateFieldIndex.DateFrom)]
        public DateTime? DateFrom { get; set; }
        /// <summary>
        /// Exclusive end of the window; null means the state has no end.
        /// </summary>
        [ShopArticleStateField(ShopArticleStateFieldIndex.DateTill)]
        public DateTime? DateTill { get; set; }
    }
}
