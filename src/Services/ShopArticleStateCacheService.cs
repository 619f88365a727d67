/*
 * Recomputes the cached current state of each article by joining articles to the states valid
 * right now and projecting one row per article. For each row the projector marks as changed, it
 * writes that state's id into the article's cache column. The two shorter overloads open their own
 * EntityHelper and pass it to the overload that takes one, so a caller with an open transaction
 * can pass its own helper.
 */
using QuaraNo.Cms;
using QuaraNo.Shop.Entities;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Services;

public class ShopArticleStateCacheService
{
    public virtual void UpdateCacheArticleState() => UpdateCacheArticleState(null);

    public virtual void UpdateCacheArticleState(uint? fkArticle)
    {
        using var entityHelper = EntityHelper.Create();
        UpdateCacheArticleState(entityHelper, fkArticle);
    }

    public virtual void UpdateCacheArticleState(EntityHelper entityHelper, uint? fkArticle)
    {
        var updatedCount = 0;
        var now = DateTime.Now;
        var projector = EntityProjector<ShopArticleCacheStateModel>.CreateFromModel();
        var query = new Query()
            .SetTable(ShopArticleFields.Table)
            .AddJoin(ShopArticleFields.Relations.ArticleState, JoinType.LeftOuter,
                ShopArticleStateFields.DateFrom <= now & (ShopArticleStateFields.DateTill == null | ShopArticleStateFields.DateTill > now))
            .AddGroupingAndFields(projector);

        // A null id refreshes every article.
        if (fkArticle != null)
        {
            query.AddCondition(ShopArticleFields.Id == fkArticle);
        }

        EntityHelper.EntityHelperTransAction? transaction = null;
        foreach (var state in projector.Merge(entityHelper, query).Where(s => s.IsChanged))
        {
            // A transaction is opened on the first changed row, and only when the helper is not
            // already in one.
            if (!entityHelper.InTransaction)
            {
                transaction = entityHelper.Transaction();
            }

            if (entityHelper.UpdateDirect(new ShopArticleEntity { CacheFkArticleState = state.FkArticleState }, ShopArticleFields.Id == state.FkArticle) > 0)
            {
                updatedCount++;
            }
        }

        // Commits only if this method opened the transaction and at least one row was updated; a
        // transaction the caller opened is left for the caller to commit.
        if (updatedCount > 0 && transaction != null)
        {
            entityHelper.Commit();
        }
    }
}
