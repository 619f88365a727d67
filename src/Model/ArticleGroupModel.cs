using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Model
{
    /// <summary>
    /// An article group as read and saved by the data context service, keyed by Id.
    /// </summary>
    public class ArticleGroupModel
    {
        [EntityProjector(true)]
        [ShopArticleGroupField(ShopArticleGroupFieldIndex.Id)]
        public uint? Id { get; set; }
        [ShopArticleGroupField(ShopArticleGroupFieldIndex.PkId)]
        public uint? PkId { get; set; }
        [ShopArticleGroupField(ShopArticleGroupFieldIndex.Label)]
        public string Label { get; set; }
    }
}
