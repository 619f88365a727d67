/*
 * Serves shop lookup lists and article queries: three cached id/label lists for domains, article
 * groups and article types, plus article overviews built directly as queries. Each cache container
 * holds a loader that opens its own EntityHelper, and the public Cache methods only ask the
 * container for its object. Group details, group saving and article state calls pass straight
 * through to the injected data context service. The article overview builds a query, applies the
 * pager's filter and the active-only rule, then replaces the ordering according to the pager's
 * sort field before projecting rows into ArticleModel.
 */
using System.Linq;
using System.Collections.Generic;

using QuaraNo.Common;
using QuaraNo.Common.Collections;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Cms.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Common;
using QuaraNo.Shop.Model;
using QuaraNo.Cms;

namespace QuaraNo.Shop.Services
{
    /// <summary>
    /// Cached data service for shop data.
    /// </summary>
    public class ShopDataService : IShopDataService
    {
        /// <summary>
        /// Gets the current shop data context.
        /// </summary>
        public readonly IShopDataContextService DataContextService;

        /// <summary>
        /// Cache container for domains.
        /// </summary>
        protected CacheMethodOutput<List<KeyValueModel<uint>>> _cacheDomains = new CacheMethodOutput<List<KeyValueModel<uint>>>
        {
            Dependencies = new List<iEntityField>()
            {
                DomainFields.DateModified
            },
            MethodCall = () =>
            {
                // The loader owns its helper for one load only. ToList builds the full list before
                // the using block disposes the helper, so no lazy sequence outlives it.
                using (EntityHelper entityHelper = EntityHelper.Create())
                {
                    return entityHelper.FetchCollection<DomainEntity>(new OrderByCollection(DomainFields.Name)).Select(d => new KeyValueModel<uint>(d.Id, d.Name)).ToList();
                }
            },
        };

        /// <summary>
        /// Cache container for article groups.
        /// </summary>
        protected CacheMethodOutput<List<KeyValueModel<uint>>> _cacheArticleGroups = new CacheMethodOutput<List<KeyValueModel<uint>>>
        {
            Dependencies = new List<iEntityField>()
            {
                ShopArticleGroupFields.DateModified
            },
            MethodCall = () =>
            {
                using (EntityHelper entityHelper = EntityHelper.Create())
                {
                    // Groups and types are sorted and labeled by Label, whereas domains use Name.
                    return entityHelper.FetchCollection<ShopArticleGroupEntity>(new OrderByCollection(ShopArticleGroupFields.Label)).Select(d => new KeyValueModel<uint>(d.Id, d.Label)).ToList();
                }
            },
        };

        /// <summary>
        /// Cache container for article types.
        /// </summary>
        protected CacheMethodOutput<List<KeyValueModel<uint>>> _cacheArticleTypes = new CacheMethodOutput<List<KeyValueModel<uint>>>
        {
            Dependencies = new List<iEntityField>()
            {
                ShopArticleTypeFields.DateModified
            },
            MethodCall = () =>
            {
                using (EntityHelper entityHelper = EntityHelper.Create())
                {
                    return entityHelper.FetchCollection<ShopArticleTypeEntity>(new OrderByCollection(ShopArticleTypeFields.Label)).Select(d => new KeyValueModel<uint>(d.Id, d.Label)).ToList();
                }
            },
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public ShopDataService(IShopDataContextService dataContextService)
        {
            // Every pass-through method below calls this service.
            DataContextService = dataContextService;
        }

        /// <summary>
        /// Cached version of domains.
        /// </summary>
        public virtual List<KeyValueModel<uint>> CacheDomains()
        {
            return _cacheDomains.GetObject();
        }

        /// <summary>
        /// Cached version of article groups.
        /// </summary>
        public virtual List<KeyValueModel<uint>> CacheArticleGroups()
        {
            return _cacheArticleGroups.GetObject();
        }

        /// <summary>
        /// Cached version of article types.
        /// </summary>
        public virtual List<KeyValueModel<uint>> CacheArticleTypes()
        {
            return _cacheArticleTypes.GetObject();
        }

        /// <summary>
        /// Returns an article group by the given group id
        /// </summary>
        public ArticleGroupModel ArticleGroupDetails(uint fkArticleGroup)
        {
            return DataContextService.ArticleGroupDetails(fkArticleGroup);
        }

        /// <summary>
        /// Saves a article group to the system.
        /// </summary>
        public ArticleGroupModel ArticleGroupSave(CmsRequestContext requestContext, ArticleGroupModel model)
        {
            return DataContextService.ArticleGroupSave(requestContext, model);
        }

        #region ArticleState
        /// <summary>
        /// Gets the ArticleState(s) for the given article
        /// </summary>
        public virtual List<ShopArticleStateModel> GetArticleStates(uint fkArticle)
        {
            return DataContextService.GetStates(fkArticle);
        }

        /// <summary>
        /// Gets the ArticleState(s) for the given article
        /// </summary>
        public virtual List<ShopArticleStateModel> GetArticleStates(EntityHelper entityHelper, uint fkArticle)
        {
            // Same lookup, run on the helper the caller passes in.
            return DataContextService.GetStates(entityHelper, fkArticle);
        }

        /// <summary>
        /// Saves an article state.
        /// </summary>
        public virtual bool ArticleStateSave(CmsRequestContext requestContext, ShopArticleStateOverviewModel model)
        {
            // Both overloads save article states through the context service's ExamStateSave.
            return DataContextService.ExamStateSave(requestContext, model);
        }

        /// <summary>
        /// Saves an article state.
        /// </summary>
        public virtual bool ArticleStateSave(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleStateOverviewModel model)
        {
            return DataContextService.ExamStateSave(entityHelper, requestContext, model);
        }
        #endregion ArticleState

        #region Articles
        /// <summary>
        /// Provides a overview of all availible articles.
        /// </summary>
        public virtual List<ArticleModel> ArticleOverview(ArticleAutoloadModel pager)
        {
            // Opens a helper only for this call and disposes it after the list is returned.
            // Callers that already hold a helper use the other overload.
            using (EntityHelper entityHelper = EntityHelper.Create())
            {
                return ArticleOverview(entityHelper, pager);
            }
        }

        /// <summary>
        /// Provides a overview of all availible articles.
        /// </summary>
        public virtual List<ArticleModel> ArticleOverview(EntityHelper entityHelper, ArticleAutoloadModel pager)
        {
            // Inactive articles are left out unless the filter's ShowAll is true.
            bool showAll = false;

            // The projector built from ArticleModel supplies the selected fields and grouping to
            // the query. The same instance turns the rows back into models in Merge at the end.
            var article_projector = EntityProjector<ArticleModel>.CreateFromModel();
            // A left join keeps articles whose cached state id matches no state row; the state
            // columns for those articles come back null.
            var query = new Query()
                .SetTable(ShopArticleFields.Table)
                .AddJoin(ShopArticleStateFields.Table, JoinType.LeftJoin, ShopArticleFields.CacheFkArticleState == ShopArticleStateFields.Id)
                .AddOrder(ShopArticleFields.Description)
                .AddGroupingAndFields(article_projector)
                .UsePager(pager);

            // Matches only a non-null filter. With no pager or no filter, no group or type
            // condition is added and ShowAll stays false.
            if (pager?.Filter is { } filter)
            {
                // A null ShowAll counts as false.
                if (filter.ShowAll.GetValueOrDefault())
                {
                    showAll = true;
                }
                // Group and type conditions are added only when their value is present. When both
                // are given, only articles matching both are returned.
                if (filter.FkArticleGroup is { } fkArticleGroup)
                {
                    query.AddCondition(ShopArticleFields.FkArticleGroup == fkArticleGroup);
                }
                if (filter.FkArticleType is { } fkArticleType)
                {
                    query.AddCondition(ShopArticleFields.FkArticleType == fkArticleType);
                }

            }

            if (showAll == false)
            {
                // Null counts as active on both sides. An article without a state row gets a null
                // state Inactive from the left join and passes. An article is dropped if either
                // its state's flag or its own flag is true.
                query.AddCondition(
                    (ShopArticleStateFields.Inactive == null | ShopArticleStateFields.Inactive == false)
                    &
                    (ShopArticleFields.Inactive == null | ShopArticleFields.Inactive == false)
                    );
            }

            // Drops the Description ordering set while building the query, so the switch below
            // alone decides the ordering.
            query.ClearOrder();
            // Used only to pick the fallback string. With no pager it is ASC, but then the switch
            // takes the default branch anyway.
            var nullOrder = pager?.SortDirection ?? OrderByDirection.ASC;
            // A null pager yields null here and goes to the default branch. The
            // pager.SortDirection reads in the cases below are therefore only reached when a pager
            // is present.
            switch (pager?.SortFieldAs<ArticleOverviewSorting?>())
            {
                case ArticleOverviewSorting.Description:
                    // The list of fields plus a string orders empty descriptions last:
                    // "zzzzzzzz" when ascending, "" when descending.
                    query.AddOrder(new List<object> { ShopArticleFields.Description, nullOrder == OrderByDirection.ASC ? "zzzzzzzz" : "" }, pager.SortDirection);
                    break;
                // Same fallback as for Description. For example, ascending LabelShort values B,
                // empty and A compare as B, zzzzzzzz and A, giving A, B, then the empty one.
                case ArticleOverviewSorting.LabelShort:
                    query.AddOrder(new List<object> { ShopArticleFields.LabelShort, nullOrder == OrderByDirection.ASC ? "zzzzzzzz" : "" }, pager.SortDirection);
                    break;
                case ArticleOverviewSorting.ArticleNumber:
                    query.AddOrder(new List<object> { ShopArticleFields.ArticleNumber, nullOrder == OrderByDirection.ASC ? "zzzzzzzz" : "" }, pager.SortDirection);
                    break;
                default:
                    // Without a matching sort field, articles are ordered by Description alone,
                    // with no fallback for empty values.
                    query.AddOrder(ShopArticleFields.Description);
                    break;
            }

            // Hands the query and helper to the projector, which returns the article list.
            return article_projector.Merge(entityHelper, query);
        }
        #endregion

        /// <summary>
        /// For internal sorting
        /// </summary>
        public enum ArticleOverviewSorting
        {
            /// <summary>
            /// SortFieldAs reads the pager's sort field as one of these values, and each value has
            /// its own case in the switch above.
            /// </summary>
            ArticleNumber,
            Description,
            LabelShort
        }
    }
}
