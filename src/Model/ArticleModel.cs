/*
 * Holds an article's base data plus a list of dated states, and resolves which state applies at a
 * given moment to derive the article's current price, inactive flag and tax rate. GetState
 * resolves the state for the local current time on first use and caches it. SetCurrentState
 * replaces that cache for any chosen moment. The Current* properties read the cached state and
 * fall back to the base fields where the state gives nothing. IsCurrent supplies the date window
 * test used by FindState.
 */
using QuaraNo.Shop.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaraNo.Shop.Model
{
    public class ShopArticleModel
    {
        [ShopArticleField(ShopArticleFieldIndex.Id)]
        virtual public uint? Id { get; set; }
        [ShopArticleField(ShopArticleFieldIndex.ArticleNumber)]
        public string ArticleNumber { get; set; }
        [ShopArticleField(ShopArticleFieldIndex.Description)]
        public string Description { get; set; }
        [ShopArticleField(ShopArticleFieldIndex.PerUnit)]
        public bool? PerUnit { get; set; }
        [ShopArticleGroupField(ShopArticleGroupFieldIndex.Id)]
        public uint? FkArticleGroup { get; set; }
        [ShopArticleGroupField(ShopArticleGroupFieldIndex.Label)]
        public string ArticleGroup { get; set; }
        [ShopArticleTypeField(ShopArticleTypeFieldIndex.Id)]
        public uint? FkArticleType { get; set; }
        [ShopArticleTypeField(ShopArticleTypeFieldIndex.Label)]
        public string ArticleType { get; set; }
        /// <summary>
        /// Dated states searched by FindState; when several windows overlap, the first match in
        /// list order applies.
        /// </summary>
        public List<ShopArticleStateModel> State { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.TaxRate)]
        public TaxRate? TaxRate { get; set; }

        [ShopArticleField(ShopArticleFieldIndex.Price)]
        public float? Price { get; set; }
        [ShopArticleField(ShopArticleFieldIndex.Inactive)]
        public bool? Inactive { get; set; }

        protected class ObjectContainer<T>
        {
            public T Value { get; set; }
        }

        /// <summary>
        /// The wrapper separates "not resolved yet" (null container) from "resolved to no state"
        /// (container whose Value is null), so an article without a current state is not searched
        /// again on every call.
        /// </summary>
        protected virtual ObjectContainer<ShopArticleStateModel> CachedCurrentState { get; set; } = null;


        /// <summary>
        /// A current state with Price 12.5 gives 12.5; with no current state, or a state whose
        /// Price is null, the base Price is used.
        /// </summary>
        public virtual float? CurrentPrice => GetState()?.Price ?? Price;
        /// <summary>
        /// Checks the state first, then the base flag, then false, so the result is never null.
        /// </summary>
        public virtual bool CurrentInactive => GetState()?.Inactive ?? Inactive ?? false;
        /// <summary>
        /// Unlike the other Current* properties, this one has no fallback to the base TaxRate and
        /// is null when no state is current.
        /// </summary>
        public virtual TaxRate? CurrentTaxRate => GetState()?.Vat;

        /// <summary>
        /// The cache is not cleared when State changes, so call SetCurrentState again after editing
        /// the list to avoid reading a stale result.
        /// </summary>
        public virtual ShopArticleStateModel GetState()
        {
            if (CachedCurrentState is null)
                SetCurrentState(DateTime.Now);

            return CachedCurrentState.Value;
        }

        /// <summary>
        /// Stores the result even when it is null, so later GetState calls reuse it instead of
        /// switching back to the current time.
        /// </summary>
        public virtual ShopArticleStateModel SetCurrentState(DateTime moment)
        {
            CachedCurrentState = new ObjectContainer<ShopArticleStateModel>()
            {
                Value = FindState(moment)
            };

            return CachedCurrentState.Value;
        }

        public virtual ShopArticleStateModel FindState(DateTime moment)
        {
            if (State.IsEmpty())
                return null;

            return State.FirstOrDefault(s => s.IsCurrent(moment));
        }

    }

    public static class ShopArticleStateExtensions
    {
        public static bool IsCurrent(this ShopArticleStateModel state,DateTime moment)
        {
            // DateFrom is inclusive and DateTill exclusive: a window from 10:00 till 12:00 covers
            // 10:00 but not 12:00. A null DateTill leaves the window open-ended, while a null
            // DateFrom makes the lifted comparison false, so such a state is never current.
            return state.DateFrom <= moment
                && (state.DateTill == null || state.DateTill > moment);
        }
    }
}
