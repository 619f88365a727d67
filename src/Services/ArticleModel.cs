using System.ComponentModel.DataAnnotations;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Services
{
    /// <summary>
    /// An article as the admin overview lists it and the details form edits it.
    /// </summary>
    public class ArticleModel
    {
        [EntityProjector(true)]
        [ShopArticleField(ShopArticleFieldIndex.Id)]
        public uint? Id { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.FkStore)]
        public uint? FkStore { get; set; }

        [Required]
        [MaxLength(ShopArticleFields.Maxlength.ArticleNumber)]
        [ShopArticleField(ShopArticleFieldIndex.ArticleNumber)]
        public string ArticleNumber { get; set; }

        [Required]
        [MaxLength(ShopArticleFields.Maxlength.Description)]
        [ShopArticleField(ShopArticleFieldIndex.Description)]
        public string Description { get; set; }

        [Required]
        [MaxLength(ShopArticleFields.Maxlength.LabelShort)]
        [ShopArticleField(ShopArticleFieldIndex.LabelShort)]
        public string LabelShort { get; set; }

        /// <summary>
        /// The first field with a value wins: the price of the article's current state, else the
        /// article's own price.
        /// </summary>
        [ShopArticleStateField(ShopArticleStateFieldIndex.Price)]
        [ShopArticleField(ShopArticleFieldIndex.Price)]
        public float? Price { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.FkArticleGroup)]
        public uint? FkArticleGroup { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.FkArticleType)]
        public uint? FkArticleType { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.PerUnit)]
        public bool? PerUnit { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.Inactive)]
        public bool? Inactive { get; set; }
    }
}
