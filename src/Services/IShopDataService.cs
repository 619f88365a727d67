/*
 * Declares a contract for article group details and saves, article state lists and saves, an
 * article overview, and key-value lists of domains, article groups and article types. The state
 * methods come in pairs, one overload taking an EntityHelper.
 */
namespace QuaraNo.Shop.Services
{
    using System.Collections.Generic;
    using QuaraNo.Cms;
    using QuaraNo.Common;
    using QuaraNo.Orm.Entities;
    using QuaraNo.Shop.Common;
    using QuaraNo.Shop.Model;

    public interface IShopDataService
    {
        ArticleGroupModel ArticleGroupDetails(uint fkArticleGroup);
        ArticleGroupModel ArticleGroupSave(CmsRequestContext requestContext, ArticleGroupModel model);
        List<ShopArticleStateModel> GetArticleStates(uint fkArticle);
        List<ShopArticleStateModel> GetArticleStates(EntityHelper entityHelper, uint fkArticle);
        bool ArticleStateSave(CmsRequestContext requestContext, ShopArticleStateOverviewModel model);
        bool ArticleStateSave(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleStateOverviewModel model);
        /// <summary>
        /// The overview takes an ArticleAutoloadModel as its paging input.
        /// </summary>
        List<ArticleModel> ArticleOverview(ArticleAutoloadModel pager);
        List<KeyValueModel<uint>> CacheDomains();
        List<KeyValueModel<uint>> CacheArticleGroups();
        List<KeyValueModel<uint>> CacheArticleTypes();
    }
}
