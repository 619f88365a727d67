using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;

namespace QuaraNo.Shop.Services;

/// <summary>
/// An article with the id of its state that is current now (null when none is) next to the state
/// id cached on the article.
/// </summary>
public class ShopArticleCacheStateModel
{
    [EntityProjector(true)]
    [ShopArticleField(ShopArticleFieldIndex.Id)]
    public uint? FkArticle { get; set; }

    [ShopArticleStateField(ShopArticleStateFieldIndex.Id)]
    public uint? FkArticleState { get; set; }

    [ShopArticleField(ShopArticleFieldIndex.CacheFkArticleState)]
    public uint? CacheFkArticleState { get; set; }

    /// <summary>
    /// True when the cached state id is not the current one, so the article must be updated.
    /// </summary>
    public bool IsChanged => CacheFkArticleState != FkArticleState;
}
