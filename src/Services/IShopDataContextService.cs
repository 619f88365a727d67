/*
 * Declares a contract for reading and saving article groups and article states, and for listing
 * articles page by page. Most state operations come in pairs: one overload takes an EntityHelper
 * and the other does not.
 */
namespace QuaraNo.Shop.Services
{
    using System;
    using System.Collections.Generic;
    using QuaraNo.Cms;
    using QuaraNo.Orm.Entities;
    using QuaraNo.Shop.Common;
    using QuaraNo.Shop.Model;

    public interface IShopDataContextService
    {
        ArticleGroupModel ArticleGroupDetails(uint fkArticleGroup);
        ArticleGroupModel ArticleGroupSave(CmsRequestContext requestContext, ArticleGroupModel model);
        /// <summary>
        /// The nullable result lets a call return no state for the given article at that moment.
        /// </summary>
        ShopArticleStateModel?GetState(uint fkArticle, DateTime moment);
        ShopArticleStateModel? GetState(EntityHelper entityHelper, uint fkArticle, DateTime moment);
        List<ShopArticleStateModel> GetStates(uint fkArticle);
        List<ShopArticleStateModel> GetStates(EntityHelper entityHelper, uint fkArticle);
        bool ExamStateSave(CmsRequestContext requestContext, ShopArticleStateOverviewModel model);
        bool ExamStateSave(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleStateOverviewModel model);
        IEnumerable<ShopArticleModel> Articles(uint? fkDomain, iPagerModel pager);
    }
}
