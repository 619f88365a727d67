/*
 * Handles shop data access for article groups and article states. On construction it starts a
 * background run of ValidateStateCache, which refreshes the article state cache through a cached
 * method output. That output has a half-day timeout and depends on the modification date fields of
 * articles and states. Saving states rebuilds their date ranges, then refreshes the cached state
 * of that one article in the same transaction. Saving an article group publishes a message once
 * the commit succeeds. Each overload without an EntityHelper creates one, disposes it on return,
 * and delegates.
 */
using Microsoft.Extensions.Logging;
using QuaraNo.Cms;
using QuaraNo.Cms.Authentication;
using QuaraNo.Common.MessageBroker;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Common.Caching;

namespace QuaraNo.Shop.Services;

public class ShopDatabaseContextService<T> : IShopDataContextService, IForceCacheUpdate
    where T : ShopArticleModel, new()
{
    #region constructor
    /// <summary>
    /// ForceUpdate and ValidateStateCache share this output. Its factory runs the full state cache
    /// refresh.
    /// </summary>
    protected CacheMethodOutput<ShopArticleStateCacheService> _cacheMethodOutput = new()
    {
        TimeoutSeconds = CacheContainer<object>.Cache_Duration_HalfDay,
        Dependencies = new List<iEntityField>
        {
            ShopArticleFields.DateModified,
            ShopArticleStateFields.DateModified
        }
    };
    public readonly ShopArticleStateCacheService ShopArticleStateCacheService;
    public readonly IMessageBroker MessageBroker;
    public readonly ILogger<ShopDatabaseContextService<T>> Logger;

    public ShopDatabaseContextService(
            IMessageBroker messageBroker,
            ILogger<ShopDatabaseContextService<T>> logger
        )
    {
        this.ShopArticleStateCacheService = new ShopArticleStateCacheService();
        
        // Dependency injection
        MessageBroker = messageBroker;
        Logger = logger;

        // Initialize
        _ = Task.Run(() =>
        {
            ValidateStateCache();
        });
    }
    #endregion

    public virtual void ForceUpdate()
    {
        _cacheMethodOutput.ForceUpdate();
    }

    public virtual void ValidateStateCache()
    {
        // The refresh is a side effect of the factory. The returned service instance only serves
        // as the cached value.
        _cacheMethodOutput.GetObject(() =>
        {
            this.ShopArticleStateCacheService?.UpdateCacheArticleState();
            return this.ShopArticleStateCacheService;
        });
    }

    #region article groups
    public virtual ArticleGroupModel? ArticleGroupDetails(uint fkArticleGroup)
    {
        using var entityHelper = EntityHelper.Create();
        return ArticleGroupDetails(entityHelper, fkArticleGroup);
    }
    public virtual ArticleGroupModel? ArticleGroupDetails(EntityHelper entityHelper, uint fkArticleGroup)
    {
        return Enumerable.FirstOrDefault(entityHelper.FetchProjection(EntityProjectorMapping<ArticleGroupModel>.CreateFromModel(), ShopArticleGroupFields.Id == fkArticleGroup));
    }

    public virtual ArticleGroupModel ArticleGroupSave(CmsRequestContext requestContext, ArticleGroupModel model)
    {
        // Slim is applied to the label, so a null model, or a label that Slim reduces to empty,
        // throws before any database work.
        if (string.IsNullOrEmpty(model?.Label.Slim()))
        {
            throw new ArgumentNullException();
        }

        using var entityHelper = EntityHelper.Create();
        entityHelper.Transaction();

        // A missing id match gives a new entity stamped with its creation date.
        var articleGroupEntity = entityHelper.FetchEntity<ShopArticleGroupEntity>(ShopArticleGroupFields.Id == model?.Id) ?? new()
        {
            DateCreated = DateTime.Now
        };
        articleGroupEntity.SetValue(ShopArticleGroupFields.Label, model!.Label);
        articleGroupEntity.PkId = model.PkId;

        // Only a changed entity gets a modified date, is saved and is published; an unchanged save
        // still commits and returns fresh details.
        if (articleGroupEntity.IsDirty)
        {
            articleGroupEntity.DateModified = DateTime.Now;
            articleGroupEntity.Save(entityHelper);

            // The message is published only after the commit succeeds, so subscribers never see an
            // uncommitted group; it carries just the id.
            entityHelper.OnCommitSuccesfull += () =>
            {
                this.MessageBroker.Publish(new ShopArticleGroupEntity { Id = articleGroupEntity.Id });
            };
        }

        entityHelper.Commit();
        return ArticleGroupDetails(entityHelper, articleGroupEntity.Id)!;
    }
    #endregion

    #region state
    public virtual ShopArticleStateModel? GetState(uint fkArticle, DateTime moment)
    {
        using var entityHelper = EntityHelper.Create();
            return GetState(entityHelper, fkArticle, moment);
    }
    /// <summary>
    /// Only states valid at the given moment are joined. They are ordered by DateFrom and the first
    /// projected result is returned.
    /// </summary>
    public virtual ShopArticleStateModel? GetState(EntityHelper entityHelper, uint fkArticle, DateTime moment)
    {
        var projector = EntityProjector<ShopArticleStateModel>.CreateFromModel();
        var query = new Query()
            .SetTable(ShopArticleFields.Table)
            .AddJoin(ShopArticleFields.Relations.ArticleState, JoinType.LeftOuter,
                ShopArticleStateFields.DateFrom <= moment & (ShopArticleStateFields.DateTill == null | ShopArticleStateFields.DateTill > moment))
            .AddCondition(ShopArticleFields.Id == fkArticle)
            .AddOrder(ShopArticleStateFields.DateFrom)
            .AddGroup(ShopArticleStateFields.Id);

        return projector.Merge(entityHelper, query).FirstOrDefault();
    }

    public virtual List<ShopArticleStateModel> GetStates(uint fkArticle)
    {
        using var entityHelper = EntityHelper.Create();
        return GetStates(entityHelper, fkArticle);
    }
    /// <summary>
    /// Returns every state of the article with no date filter, ordered by DateFrom.
    /// </summary>
    public virtual List<ShopArticleStateModel> GetStates(EntityHelper entityHelper, uint fkArticle)
    {
        var projector = EntityProjector<ShopArticleStateModel>.CreateFromModel();
        var query = new Query()
            .SetTable(ShopArticleFields.Table)
            .AddJoin(ShopArticleFields.Relations.ArticleState)
            .AddCondition(ShopArticleFields.Id == fkArticle)
            .AddOrder(ShopArticleStateFields.DateFrom)
            .AddGroup(ShopArticleStateFields.Id);

        return projector.Merge(entityHelper, query);
    }

    public ShopArticleStateModel? GetStateDetails(EntityHelper entityHelper, uint fkState)
    {
        return Enumerable.FirstOrDefault(entityHelper.FetchProjection<ShopArticleStateModel>(EntityProjectorMapping<ShopArticleStateModel>.CreateFromModel(), ShopArticleStateFields.Id == fkState));
    }

    public virtual bool ExamStateSave(CmsRequestContext requestContext, ShopArticleStateOverviewModel model)
    {
        // A null model or a missing article id throws before a helper is created.
        if (model?.FkShopArticle == null)
        {
            throw new NullReferenceException();
        }

        using var entityHelper = EntityHelper.Create();
        entityHelper.Transaction();

        var result = ExamStateSave(entityHelper, requestContext, model);

        entityHelper.Commit();
        return result;
    }
    public virtual bool ExamStateSave(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleStateOverviewModel model)
    {
        // A transaction is opened here only if none is active. Through the wrapper overload it is
        // already active, so this stays null and the wrapper commits.
        var transaction = !entityHelper.InTransaction ? entityHelper.Transaction() : null;
        // Existing states are loaded both to match incoming states by id and to find the ones to
        // delete.
        var existingStates = entityHelper.FetchCollection<ShopArticleStateEntity>(ShopArticleStateFields.FkShopArticle == model.FkShopArticle).OrderBy(m => m.DateFrom).ThenBy(m => m.DateTill ?? DateTime.MaxValue).ToList();
        var newStates = new List<ShopArticleStateEntity>();
        if (!model.State.IsEmpty())
        {
            foreach (var state in model.State!)
            {
                // An incoming state with no matching existing id becomes a new entity for this
                // article.
                var entity = existingStates.FirstOrDefault(e => e.Id == state.Id)
                    ?? new ShopArticleStateEntity { FkShopArticle = model.FkShopArticle }
                    ;
                entity.Price = state.Price;
                // Inactive is stored as true or null, never as false.
                entity.Inactive = state.Inactive == true ? true : null;
                entity.Vat = state.Vat;
                entity.DateFrom = state.DateFrom;

                newStates.Add(entity);
            }

            // Save
            ShopArticleStateEntity? previousEntity = null;
            // Chains the date ranges: sorted by DateFrom, each state's DateTill becomes the next
            // state's DateFrom. States starting on days 1, 10 and 20 become 1 to 10, 10 to 20, and
            // 20 onward.
            var previousEntities = newStates.OrderBy(m => m.DateFrom).ToList();
            var lastEntity = previousEntities.LastOrDefault();
            foreach (var entity in previousEntities)
            {
                if (previousEntity != null)
                {
                    previousEntity.DateTill = entity.DateFrom;
                }

                previousEntity = entity;
            }

            // The list has at least one entry here, and the latest state is made open-ended.
            lastEntity!.DateTill = null;
            // Only entities whose values changed are written.
            foreach (var entity in newStates.Where(e => e.IsDirty))
            {
                entity.Save(entityHelper);
            }
        }

        // Delete states
        foreach (var entity in existingStates.Except(newStates))
        {
            // Reused entities are the same instances taken from existingStates, so they drop out
            // of the Except. An empty incoming state list deletes all states of the article.
            entityHelper.Delete(entity);
        }

        // Refreshes only this article's cached state, inside the same transaction, so the cache
        // matches the saved ranges.
        this.ShopArticleStateCacheService?.UpdateCacheArticleState(entityHelper, model.FkShopArticle);

        transaction?.Commit();
        return true;
    }
    #endregion

    #region articles
    /// <summary>
    /// Joins groups, types and all states without a date filter and applies the pager. A null
    /// fkDomain lists articles from every store.
    /// </summary>
    public virtual IEnumerable<ShopArticleModel> Articles(uint? fkDomain, iPagerModel pager)
    {
        using var entityHelper = EntityHelper.Create();
        var projector = EntityProjector<ShopArticleModel>.CreateFromModel();

        var query = new Query()
            .SetTable(ShopArticleFields.Table)
            .AddJoin(ShopArticleFields.Relations.ArticleGroup, JoinType.LeftOuter)
            .AddJoin(ShopArticleFields.Relations.ArticleType, JoinType.LeftOuter)
            .AddJoin(ShopArticleFields.Relations.ArticleState, JoinType.LeftOuter)
            .AddGroupingAndFields(projector)
            .UsePager(pager);

        if (fkDomain != null)
        {
            query.AddCondition(ShopArticleFields.FkStore == fkDomain);
        }

        return projector.Merge(entityHelper,query);
    }
    [Obsolete("Use entityprojector")]
    protected virtual void ParseArticleQueryResult(
        Dictionary<uint, T> articles,
        EntityProjectorMapping<T> mapping,
        EntityProjectorMapping<ShopArticleStateModel> mappingState,
        Dictionary<iMetaDataField, object> values,
        bool currentStateOnly,
        DateTime now
    )
    {
        // Each row pairs an article with one state. The article model is created from the first
        // row carrying its id and reused for later rows.
        var pkShopArticle = values.ByField<uint>(ShopArticleFields.Id);
        var article = articles.ContainsKey(pkShopArticle) ? articles[pkShopArticle] : default;
        if (article == null)
        {
            articles.Add(pkShopArticle, article = mapping.FromDictionary<T>(values));
        }
        var fkShopArticleState = values.ByField<uint>(ShopArticleStateFields.Id);
        // A state id of zero means the row had no joined state.
        if (fkShopArticleState != 0)
        {
            // Is bekende status???
            if (article.State.IsEmpty() || article.State!.FirstOrDefault(s => s.Id == fkShopArticleState) == null)
            {
                var articleState = mappingState.FromDictionary<ShopArticleStateModel>(values);
                // With currentStateOnly, a state is added only if it is valid at now, using the
                // same exclusive till rule as the queries.
                if (!currentStateOnly || (articleState.DateFrom <= now && (articleState.DateTill == null || articleState.DateTill > now)))
                {
                    article.State ??= new();
                    article.State.Add(articleState);
                }
            }
        }

        // The custom hook runs for every row, including repeated rows of the same article.
        ParseArticleQueryResultCustom(article, values);
    }

    /// <summary>
    /// Empty hook that subclasses can override to map extra columns from each row onto the article.
    /// </summary>
    protected virtual void ParseArticleQueryResultCustom(T article, Dictionary<iMetaDataField, object> values)
    {
    }
    #endregion
}
