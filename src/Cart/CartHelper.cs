/*
 * Manages a session-bound shopping cart and turns it into order records. Cart rows are found
 * through the current request's session id. GetOrCreateCart is the common entry point and creates
 * the cart row on first use. Cart lines are read through one shared base query, filtered to the
 * session's cart or to one cart id, and mapped by a projector into line models; totals are then
 * computed from the VAT rates in the cached VatModel. The buyer details written by SaveCartNaw are
 * later copied, with the totals, into ShopOrderEntity and ShopOrderArticlesEntity objects by the
 * CreateOrderEntity and CreateShopOrderArticle methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaraNo.Cms.Iso3166;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Orm.Extensions;
using QuaraNo.Orm.Requests;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;
using QuaraNo.Shop.Services;
using QuaraNo.Cms;
using QuaraNo.Common.Caching;
using QuaraNo.Cms.Entities;

namespace QuaraNo.Shop.Cart
{
    /// <summary>
    /// Most public methods come in pairs: one opens its own EntityHelper and disposes it, and the
    /// other takes a caller's EntityHelper so several steps can share one context.
    /// </summary>
    public class CartHelper : ICartHelper, ICacheControl
    {
        public readonly IShopDataContextService ShopContextService;

        public readonly Iso3166CacheHelper Iso3166CacheHelper;


        /// <summary>
        /// Cached collection of shop entities; GetOrder searches it for the shop whose FkDomain
        /// matches the order's FkStore.
        /// </summary>
        public readonly EntityCollectionCache<ShopEntity> ShopEntityCache;

        public CartHelper(IShopDataContextService shopContextService, Iso3166CacheHelper iso3166CacheHelper, CartSettings settings, EntityCollectionCache<ShopEntity> shopEntityCache)
        {
            ShopContextService = shopContextService;
            this.CartSettings = settings;
            Iso3166CacheHelper = iso3166CacheHelper;
            ShopEntityCache = shopEntityCache;
        }


        /// <summary>
        /// Per-instance cache of the current high and low VAT rates, filled lazily by MethodCall
        /// and read through the Tax property; ShopVatFields.DateModified is listed as its
        /// dependency.
        /// </summary>
        private CacheMethodOutput<VatModel> _CacheVatModel = new CacheMethodOutput<VatModel>()
        {
            Dependencies = new() { ShopVatFields.DateModified },
            MethodCall = () =>
            {
                using (var entityHelper = EntityHelper.Create())
                {
                    var vatModel = new VatModel();
                    // The reference time is taken when the delegate runs, so the cached rates are
                    // those valid at the last refresh, not at each read.
                    var dateTax = DateTime.Now;
                    var fetch = entityHelper.FetchCollection<ShopVatEntity>(
                            (ShopVatFields.DateStart == null | ShopVatFields.DateStart <= dateTax)
                        &  (ShopVatFields.DateEnd == DBNull.Value | ShopVatFields.DateEnd > dateTax));
                    
                    // Exactly two VAT rows must be valid at that moment; zero, one, or three or
                    // more overlapping periods all throw rather than give a partial model.
                    if (fetch.Count != 2)
                        throw new Exception("Invalid amount of vat lines");

                    foreach (var fetchLine in fetch)
                    {
                        // Rows with any other Vat value are ignored, so if both rows carry the
                        // same rate the other rate keeps its default; VatPercentage.Value throws
                        // on a null percentage.
                        switch (fetchLine.Vat)
                        {
                            case TaxRate.High:
                                vatModel.VatHigh = fetchLine.VatPercentage.Value;
                                break;
                            case TaxRate.Low:
                                vatModel.VatLow = fetchLine.VatPercentage.Value;
                                break;
                        }
                    }
                    return vatModel;
                }
            },
        };

        /// <summary>
        /// Force update caches
        /// </summary>
        public virtual void ForceUpdate()
        {
            // Makes the next Tax read run the VAT query again, for example after the VAT table has
            // been edited.
            this._CacheVatModel.ForceUpdate();
        }


        /// <summary>
        /// The constructor sets these settings; CreateOrderEntity copies their DisplayPrices into
        /// each order's VatPrices.
        /// </summary>
        public virtual CartSettings CartSettings { get; protected set; }

        /// <summary>
        /// Query used for request cart. Use CartLinesQueryParameters to alter
        /// </summary>
        public virtual Query CartLinesQuery(CmsRequestContext requestContext)
        {
            // Starts from the shared static cart-line parameters (cart lines joined to active
            // articles, a left join to the article state valid now, ordered by line creation date)
            // and narrows them to the cart of the current session.
            return Query.Create(CartLinesQueryParameters)
                .AddCondition(
                    ShopCartFields.FkSession != null &
                    ShopCartFields.FkSession == requestContext.Session.SessionId
                );
        }

        /// <summary>
        /// Query used for request cart. Use CartLinesQueryParameters to alter
        /// </summary>
        public virtual Query CartLinesQuery(ShopCartEntity cartEntity)
        {
            // Same base query, but selects one cart by id; the FkSession check means a cart
            // detached by DetachCurrent no longer returns lines here.
            return Query.Create(CartLinesQueryParameters)
                .AddCondition(
                    ShopCartFields.FkSession != null &
                    ShopCartFields.Id == cartEntity.Id
                );
        }

        /// <summary>
        /// Default projection for cart articles. Fields are picked because we don't know what sub query results will display
        /// </summary>
        public virtual EntityProjector<T> GetCartArticleModelProjector<T>()
        where T : CartArticleModel, new()
        {
            // SetUnique on the cart-line id makes each cart line one result row even though joins
            // can repeat it.
            var projector = EntityProjector<T>.CreateFromModel()
                .SetUnique(m => m.FkCartArticle, ShopCartArticlesFields.Id)
                .Set(m => m.PkCartArticle, ShopCartArticlesFields.PkId)
                .Set(m => m.PerUnit, ShopArticleFields.PerUnit)
                .Set(m => m.VatType, [ShopArticleStateFields.Vat, ShopArticleFields.TaxRate])
                .Set(m => m.FkArticle, ShopArticleFields.Id)
                .Set(m => m.FkArticleGroup, ShopArticleFields.FkArticleGroup)
                .Set(m => m.FkArticleType, ShopArticleFields.FkArticleType)
                .Set(m => m.Quantity, ShopCartArticlesFields.Quantity)
                .Set(m => m.Description, ShopCartArticlesFields.Description)
                .Set(m => m.DescriptionInfo, ShopCartArticlesFields.DescriptionInfo)
                .Set(m => m.PricePerUnit, [ShopArticleStateFields.Price, ShopArticleFields.Price])
                .Set(m => m.AdditionalJson, ShopCartArticlesFields.AdditionalJson)
                ;

            return projector;
        }

        public virtual CartContent GetCartContent(EntityHelper entityHelper, ShopCartEntity cartEntity)
        {
            var sideContent = new CartContent();

            var projector = GetCartArticleModelProjector<CartArticleModel>();
            var query = CartLinesQuery(cartEntity)
                    .AddGroupingAndFields(projector);
                    
            // The projector's fields and grouping are added to the query so the SQL selects
            // exactly what the projector maps.
            sideContent.CartLines = projector.Merge(entityHelper, query).Bundle();
         

            // An empty cart skips the totals and leaves Total and TotalWithTax unset.
            if (!sideContent.CartLines.IsEmpty())
            {
                sideContent.Total = sideContent.CartLines.Sum(m => m.PriceTotal).GetValueOrDefault();
                // Applies the high rate to the whole sum regardless of each line's VatType; for
                // example Total 50 and VatHigh 20 give TotalWithTax 50 + 50 × 0.20 = 60.
                sideContent.TotalWithTax = sideContent.Total + (sideContent.Total * (this.Tax.VatHigh / 100.0f)); ;
            }

            return sideContent;
        }

        public virtual ShopArticleEntity GetArticle(uint fkArticle)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                return entityHelper.FetchEntity<ShopArticleEntity>(ShopArticleFields.Id == fkArticle);
            }
        }

        public virtual ShopCartArticlesEntity Add(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleEntity article, uint quantity)
        {

            // The article type decides whether lines are merged or added per unit, so a missing
            // type stops the add before any cart is created.
            var articleType = entityHelper.FetchEntity<ShopArticleTypeEntity>(ShopArticleTypeFields.Id == article.FkArticleType);
            if (!articleType.Exists())
                throw new Exception("Unknown article type");

            // A null Inactive flag counts as active.
            if (article.Inactive.GetValueOrDefault())
                throw new Exception("Article is not active");

            // Creates the session and cart if needed, so adding the first article is what creates
            // a cart.
            var cart = GetOrCreateCart(entityHelper, requestContext);

            ShopCartArticlesEntity cartArticle = null;
            // Only articles whose type is not per unit look for an existing line of the same
            // article in this cart to add onto.
            if (!articleType.PerUnit.GetValueOrDefault())
            {
                cartArticle = entityHelper.FetchEntity<ShopCartArticlesEntity>(
                    ShopCartArticlesFields.FkArticle == article.Id
                     & ShopCartArticlesFields.FkCart == cart.Id);
            }

            // A per-unit article, or a first add of a normal article, gets a new line bound to the
            // cart and article.
            if (cartArticle == null)
            {
                cartArticle = new ShopCartArticlesEntity()
                {
                    DateCreated = DateTime.Now,
                    FkArticle = article.Id,
                    FkCart = cart.Id,
                    Description = article.Description.NormalizeResponse(ShopCartArticlesFields.Description),
                };
            }

            // A merged line accumulates: an existing quantity 3 plus an added 2 becomes 5. A
            // per-unit line is always 1 whatever quantity was passed, so adding three per-unit
            // items means three calls and three lines.
            cartArticle.Quantity = articleType.PerUnit.GetValueOrDefault() ? 1 : cartArticle.Quantity.GetValueOrDefault() + quantity;
            cartArticle.DateModified = DateTime.Now;

            // DateModified is set before saving so both new and merged lines record the change.
            cartArticle.Save(entityHelper);

            return cartArticle;
        }

        public virtual bool RemoveFromCart(EntityHelper entityHelper, CmsRequestContext request, uint FkCartArticle)
        {
            // Without a session there is no cart to remove from, so nothing is queried.
            if (!request.HasSession())
                return false;

            // Restricting by the session's cart means a line id from another visitor's cart will
            // not match; the line matches when either its Id or its PkId equals the given value.
            var q = new Query()
                .SetTable(ShopCartFields.Table)
                .AddJoin(ShopCartFields.Relations.CartArticles)
                .AddCondition(ShopCartFields.FkSession == request.Session.SessionId)
                .AddCondition(ShopCartArticlesFields.Id == FkCartArticle
                    | ShopCartArticlesFields.PkId == FkCartArticle
                )
                ;

            var entity = entityHelper.FetchEntity<ShopCartArticlesEntity>(q);

            // Returns false both when no matching line exists and when the delete fails; only the
            // single fetched row is deleted.
            return entity.Exists() && entityHelper.Delete(entity);
        }

        public virtual ShopCartEntity GetOrCreateCart(EntityHelper entityHelper, CmsRequestContext requestContext)
        {
            // A missing session is created first; the second check throws when that did not yield
            // a session id.
            if (!requestContext.HasSession())
                requestContext.Session.SetSession();

            if (!requestContext.HasSession())
                throw new Exception("Failed to create a session");

            // A session owns at most one cart here: the first cart row with this session id is
            // reused, and a new one is created only when none exists.
            var shopCart = entityHelper.FetchEntity<ShopCartEntity>(ShopCartFields.FkSession == requestContext.Session.SessionId);
            if (!shopCart.Exists())
            {
                shopCart = new ShopCartEntity()
                {
                    FkSession = requestContext.Session.SessionId,
                    DateCreated = DateTime.Now,
                    DateModified = DateTime.Now,
                };
                // A failed save throws instead of returning an unsaved cart without an id.
                if (entityHelper.Save(shopCart) == false)
                    throw new Exception("Failed to create cart");
            }
            return shopCart;
        }

        public virtual void DetachCurrent(CmsRequestContext requestHelper)
        {
            if (!requestHelper.HasSession())
                return;

            using (var entityHelper = EntityHelper.Create())
            {
                // The entity only carries the values to write: FkSession cleared and DateModified
                // refreshed.
                var cart = new ShopCartEntity()
                {
                    FkSession = null,
                    DateModified = DateTime.Now,
                };
                // Updates every cart of this session in one statement; afterwards no cart matches
                // the session, so the next GetOrCreateCart starts a fresh cart while the old row
                // is kept.
                entityHelper.UpdateDirect(cart,
                    ShopCartFields.FkSession == requestHelper.Session.SessionId);
            };

        }

        public virtual CartViewModel GetSummary(CmsRequestContext requestContext)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                return GetSummary(requestContext, entityHelper);
            }
        }

        public virtual CartViewModel GetSummary(CmsRequestContext requestHelper, EntityHelper entityHelper)
        {
            // Items starts at 0 so a request without a session or without a cart still gets a
            // summary.
            var summaryViewModel = new CartViewModel()
            {
                Items = 0,
            };

            if (requestHelper.HasSession())
            {
                // Only lines whose PkId is null are counted, and only in carts of the current
                // session.
                var query = new Query()
                    .SetTable(ShopCartArticlesFields.Table)
                    .AddJoin(ShopCartArticlesFields.Relations.Cart)
                    .AddCondition(ShopCartFields.FkSession == requestHelper.Session.SessionId)
                    .AddCondition(ShopCartArticlesFields.PkId == null);

                // The database sums Quantity; for lines with quantities 2 and 3 Items is 5. A null
                // sum or an empty result falls back to 0.
                summaryViewModel.Items = entityHelper
                    .FetchListSingleField<int?>(ShopCartArticlesFields.Quantity.Aggregation(FieldAggregation.Sum), query)?.FirstOrDefault() ?? 0;
            }

            return summaryViewModel;
        }

        public virtual OrderOverviewConfirmationModel<CartArticleModel> GetCart(CmsRequestContext requestContext)
        {
            // Returns null without a session instead of creating one, unlike GetOrCreateCart.
            if (!requestContext.HasSession())
                return null;

            using (var entityHelper = EntityHelper.Create())
            {
                return this.GetCart<CartArticleModel>(entityHelper, requestContext);
            }
        }

        public virtual OrderOverviewConfirmationModel<T> GetCart<T>(CmsRequestContext requestContext)
        where T : CartArticleModel, new()
        {
            if (!requestContext.HasSession())
                return null;

            using (var entityHelper = EntityHelper.Create())
            {
                return this.GetCart<T>(entityHelper, requestContext);
            }

        }

        public virtual OrderOverviewConfirmationModel<T> GetCart<T>(EntityHelper entityHelper, CmsRequestContext requestContext)
        where T : CartArticleModel, new()
        {
            //This is used as the base projector. Always select your fields here.
            var projector =  this.GetCartArticleModelProjector<T>();
            // The default query selects the lines of the session's cart; the overload below can
            // take another query and projector.
            var query = this.CartLinesQuery(requestContext);
            return this.GetCart<T>(entityHelper, requestContext, query, projector);
        }

        /// <param name="query">Base query, cant be global cart query</param>
        /// <param name="projector">Base projector, better solution then adhoc query of q.AddGroupingAndFields()</param>
        public virtual OrderOverviewConfirmationModel<T> GetCart<T>(EntityHelper entityHelper, CmsRequestContext requestContext, Query query, 
            EntityProjector<T> projector
        ) where T : CartArticleModel, new()
        {
            if (!requestContext.HasSession())
                return null;

            // This may create an empty cart; its id is returned in FkCart even when there are no
            // lines.
            var cartEntity = this.GetOrCreateCart(entityHelper, requestContext);

            // Lines come from the given query, not from cartEntity, so the caller's query decides
            // which rows are totalled.
            var model = new OrderOverviewConfirmationModel<T>()
            {
                FkCart = cartEntity.Id,
                Cart = projector.Merge(entityHelper, query).Bundle(),
                Naw = CartNaw(entityHelper, requestContext)
            };

            // An empty cart leaves all totals and ShippingCosts at their defaults.
            if (!model.Cart.IsEmpty())
            {
                model.ShippingCosts = null;
                model.TotalExclTax = model.Cart.Sum(m => m.PriceTotal) ?? default;
                // Each line is taxed at its own rate, with a null VatType counted as high. With
                // VatHigh 20 and VatLow 10, lines of 100 (high) and 50 (low) give excl 150, incl
                // 120 + 55 = 175 and tax 25. Lines with a null PriceTotal are skipped by Sum.
                model.TotaalInclTax = model.Cart.Sum(m =>
                {
                    return m.PriceTotal * (1 + (GetTaxPercentage(m.VatType) / 100));
                });
                model.TotalTax = model.TotaalInclTax - model.TotalExclTax;
            }

            return model;
        }

        public virtual float? GetTaxPercentage(TaxRate? taxRate)
        {
            // A null rate is treated as TaxRate.High, and any value other than Low falls to the
            // high rate too.
            switch (taxRate ?? TaxRate.High)
            {
                case TaxRate.Low:
                    return Tax.VatLow;
                default:
                    return Tax.VatHigh;
            }
        }

        public virtual CartNawModel CartNaw(CmsRequestContext requestContext)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                return CartNaw(entityHelper, requestContext);
            }
        }

        public virtual CartNawModel CartNaw(EntityHelper entityHelper, CmsRequestContext requestContext)
        {
            // A missing session is created here, even though no cart can exist for a brand-new
            // session and null is then returned.
            if (requestContext.HasSession() == false)
                requestContext.Session.SetSession();

            // Reads the cart without creating it, so null means the visitor has not started a cart
            // yet.
            var cartEntity = entityHelper.FetchEntity<ShopCartEntity>(ShopCartFields.FkSession == requestContext.Session.SessionId);
            if (cartEntity.Exists() == false)
                return null;

            // Copies the cart's address fields into the form model; a cart without a country gets
            // the Id of Iso3166CacheHelper.Nederland, or null when that helper or entry is
            // missing.
            var nawModel = new CartNawModel()
            {
                Legal = cartEntity.Legal,
                Company = cartEntity.Company,
                Gender = cartEntity.Gender,
                Firstname = cartEntity.Firstname,
                SurnamePrefix = cartEntity.SurnamePrefix,
                Surname = cartEntity.Surname,
                Department = cartEntity.Department,
                Function = cartEntity.Function,
                Address = cartEntity.Address,
                PostalCode = cartEntity.Postalcode,
                City = cartEntity.City,
                FkIso3166 = cartEntity.FkCountry ?? this.Iso3166CacheHelper?.Nederland?.Id,
                Phone = cartEntity.Phone,
                Mobile = cartEntity.Mobile,
                Email = cartEntity.Email,
                InvoiceEmail = cartEntity.EmailInvoice,
                Reference = cartEntity.Reference,
                Comment = cartEntity.Comment,
                AlternativeDeliveryAddress = cartEntity.DeliveryAlternateAddress,
                AlternativeSurname = cartEntity.DeliverySurname,
                AlternativePrefix = cartEntity.DeliveryPrefix,
                AlternativeFirstname = cartEntity.DeliveryFirstname,
                AlternativeAddress = cartEntity.DeliveryAddress,
                AlternativePostalCode = cartEntity.DeliveryPostalcode,
                AlternativeCity = cartEntity.DeliveryCity,
                TaxNumber = cartEntity.TaxNumber,
            };

            return nawModel;
        }

        public virtual void SaveCartNaw(CmsRequestContext requestContext, CartNawModel model)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                // Saving the details also creates the cart if none exists yet.
                var cartEntity = this.GetOrCreateCart(entityHelper, requestContext);
                
                cartEntity.Legal = model.Legal;
                // Company, Department and Function are kept only when Legal is not Private, with a
                // null Legal compared as the enum's default value; otherwise they are cleared so
                // stale business data is not stored.
                cartEntity.Company = model.Legal.GetValueOrDefault() != Legal.Private ? model.Company : null;
                cartEntity.Department = model.Legal.GetValueOrDefault() != Legal.Private ? model.Department : null;
                cartEntity.Function = model.Legal.GetValueOrDefault() != Legal.Private ? model.Function : null;
                cartEntity.Gender = model.Gender;
                cartEntity.Firstname = model.Firstname;
                cartEntity.SurnamePrefix = model.SurnamePrefix;
                cartEntity.Surname = model.Surname;
                cartEntity.Address = model.Address;
                cartEntity.Postalcode = model.PostalCode;
                cartEntity.City = model.City;
                cartEntity.FkCountry = model.FkIso3166;
                cartEntity.Phone = model.Phone;
                cartEntity.Mobile = model.Mobile;
                cartEntity.Email = model.Email;
                cartEntity.Reference = model.Reference;
                cartEntity.Comment = model.Comment;
                cartEntity.EmailInvoice = model.InvoiceEmail;
                cartEntity.TaxNumber = model.TaxNumber;

                cartEntity.DeliveryAlternateAddress = model.AlternativeDeliveryAddress;
                // All alternative delivery fields are cleared unless AlternativeDeliveryAddress is
                // true; a null flag counts as false.
                cartEntity.DeliverySurname = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativeSurname : null;
                cartEntity.DeliveryPrefix = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativePrefix : null;
                cartEntity.DeliveryFirstname = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativeFirstname : null;
                cartEntity.DeliveryAddress = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativeAddress : null;
                cartEntity.DeliveryPostalcode = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativePostalCode : null;
                cartEntity.DeliveryCity = model.AlternativeDeliveryAddress.GetValueOrDefault() ? model.AlternativeCity : null;

                // Writes only when an assigned value changed, so an unchanged form does not touch
                // DateModified.
                if (cartEntity.IsDirty)
                {
                    cartEntity.DateModified = DateTime.Now;
                    cartEntity.Save(entityHelper);
                }
            }
        }

        public virtual float GetTax(DateTime dateTax, TaxRate taxRate)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                // Unlike the cached Tax, this looks up one rate for any date: the period must have
                // started on or before dateTax and not have ended by it, and periods are ordered
                // by start date ascending.
                var fetch = entityHelper.FetchEntity<ShopVatEntity>(
                    ShopVatFields.DateStart <= dateTax
                    & (ShopVatFields.DateEnd == DBNull.Value | ShopVatFields.DateEnd > dateTax)
                    & ShopVatFields.Vat == taxRate,
                    orderBy: ShopVatFields.DateStart.Asc);
                // A date with no matching period throws instead of returning zero tax.
                if (!fetch.Exists())
                    throw new Exception("Missing vat value for requested date");

                return fetch.VatPercentage.Value;
            }
        }

        public virtual VatModel Tax
        {
            get
            {
                // Returns the cached model, running the VAT query only when the cache has no
                // current object.
                return this.
                        _CacheVatModel
                        .GetObject();

            }
        }

        public virtual OrderOverviewModel GetOrder(uint orderId)
        {
            using (var entityHelper = EntityHelper.Create())
            {
                return GetOrder(entityHelper, orderId);
            }
        }

        public virtual OrderOverviewModel GetOrder(EntityHelper entityHelper, uint orderId)
        {
            var model = new OrderOverviewModel();
            // Returns null both for an unknown order id and, below, for an order with no article
            // lines.
            model.Order = entityHelper.FetchEntity<ShopOrderEntity>(ShopOrderFields.Id == orderId);
            if (!model.Order.Exists())
                return null;

            // Looks up the shop whose FkDomain equals the order's FkStore; a missing cache or no
            // match leaves Shop and OrderPrefix null.
            model.Shop = this.ShopEntityCache?.Collection?.FirstOrDefault(c => c.FkDomain == model.Order.FkStore);
            model.OrderPrefix = model.Shop?.OrderPrefix;
            // Only rows whose PkId is null are loaded as the order's articles.
            model.Articles = entityHelper.FetchCollection<ShopOrderArticlesEntity>(
                    ShopOrderArticlesFields.FkOrder == model.Order.Id & ShopOrderArticlesFields.PkId == null);

            if (model.Articles.IsEmpty())
                return null;

            var vat = this.Tax;

            // Each total is rounded to two decimals, and null prices count as 0. For articles
            // summing to 100 and VatHigh 20 the code yields 100.00, 20.00 and 120.00.
            var totalIncVat = Math.Round(model.Articles.Sum(a => a.PriceTotal ?? 0.0), 2);
            var totalVat = Math.Round(totalIncVat * (vat.VatHigh / 100.0f), 2);
            var totalExVat = Math.Round(totalIncVat + totalVat, 2);

            // The sum goes into TotalExcl, the computed tax into TotalTax and the sum plus tax
            // into TotalIncl; these change only the in-memory order, since nothing here saves it.
            model.Order.TotalExcl = totalIncVat;
            model.Order.TotalTax = totalVat;
            model.Order.TotalIncl = totalExVat;
            model.Order.VatPrices = VatPrices.Excluding;
            // The order's rate is replaced by the current cached high rate, not the rate stored
            // when the order was created.
            model.Order.VatPercentage = vat.VatHigh;

            return model;
        }

        public virtual ShopOrderEntity CreateOrderEntity(CmsRequestContext requestContext, ShopCartEntity cartEntity, CartContent cartContent, VatModel vat, bool testMode)
        {
            // Builds an unsaved draft order with pending payment from the cart's address fields
            // and a CartContent. Total and TotalWithTax must have values, and GetCartContent
            // leaves them unset for an empty cart. TotalExcl and TotalIncl are rounded to two
            // decimals, while TotalTax is the unrounded difference.
            var orderEntity = new ShopOrderEntity()
            {
                FkStore = requestContext.Domain.Id,
                FkSession = requestContext.Session.SessionId,
                FkAccount = requestContext.Account?.Id,
                FkCart = cartEntity.Id,
                PaymentState = ShopOrderPaymentState.Pending,
                DateCreated = DateTime.Now,
                DateModified = DateTime.Now,
                Legal = cartEntity.Legal,
                Company = cartEntity.Company,
                Gender = cartEntity.Gender,
                Firstname = cartEntity.Firstname,
                Prefix = cartEntity.SurnamePrefix,
                Surname = cartEntity.Surname,
                Department = cartEntity.Department,
                Function = cartEntity.Function,
                Address = cartEntity.Address,
                Postalcode = cartEntity.Postalcode,
                City = cartEntity.City,
                FkCountry = cartEntity.FkCountry,
                Phone = cartEntity.Phone,
                Mobile = cartEntity.Mobile,
                Fax = cartEntity.Fax,
                Email = cartEntity.Email,
                EmailInvoice = cartEntity.EmailInvoice,
                Reference = cartEntity.Reference,
                TaxNumber = cartEntity.TaxNumber,
                Comment = cartEntity.Comment,
                TotalCostSending = null,
                TotalDiscount = null,
                TotalExcl = (float)Math.Round(cartContent.Total.Value, 2),
                TotalIncl = (float)Math.Round(cartContent.TotalWithTax.Value, 2),
                TotalTax = cartContent.TotalWithTax - cartContent.Total,
                VatPrices = this.CartSettings.DisplayPrices,
                VatPercentage = vat.VatHigh,
                TestMode = testMode,
                State = ShopOrderState.Draft,
            };

            return orderEntity;
        }

        public virtual ShopOrderEntity CreateOrderEntity<T>(CmsRequestContext requestContext, ShopCartEntity cartEntity, OrderOverviewConfirmationModel<T> cartOverview, VatModel vat, bool testMode)
            where T : CartArticleModel
        {
            // Same mapping from a GetCart model instead of a CartContent; TotalExclTax and
            // TotaalInclTax must have values, which GetCart sets only when the cart has lines.
            var orderEntity = new ShopOrderEntity()
            {
                FkSession = requestContext.Session.SessionId,
                FkAccount = requestContext.Account?.Id,
                FkCart = cartEntity.Id,
                PaymentState = ShopOrderPaymentState.Pending,
                DateCreated = DateTime.Now,
                DateModified = DateTime.Now,
                Legal = cartEntity.Legal,
                Company = cartEntity.Company,
                Gender = cartEntity.Gender,
                Surname = cartEntity.Surname,
                Prefix = cartEntity.SurnamePrefix,
                Firstname = cartEntity.Firstname,
                Department = cartEntity.Department,
                Function = cartEntity.Function,
                Address = cartEntity.Address,
                Postalcode = cartEntity.Postalcode,
                City = cartEntity.City,
                FkCountry = cartEntity.FkCountry,
                Phone = cartEntity.Phone,
                Mobile = cartEntity.Mobile,
                Fax = cartEntity.Fax,
                Email = cartEntity.Email,
                EmailInvoice = cartEntity.EmailInvoice,
                Reference = cartEntity.Reference,
                Comment = cartEntity.Comment,
                TaxNumber = cartEntity.TaxNumber,
                TotalCostSending = null,
                TotalDiscount = null,
                TotalExcl = (float)Math.Round(cartOverview.TotalExclTax.Value, 2),
                TotalIncl = (float)Math.Round(cartOverview.TotaalInclTax.Value, 2),
                TotalTax = cartOverview.TotaalInclTax - cartOverview.TotalExclTax,
                VatPrices = this.CartSettings.DisplayPrices,
                VatPercentage = vat.VatHigh,
                TestMode = testMode,
            };

            return orderEntity;
        }

        public virtual ShopOrderArticlesEntity CreateShopOrderArticle(ShopOrderEntity order, CartArticleModel article)
        {
            // Copies one cart line into an order line; FkOrder takes order.Id at this point, so
            // the order should already be saved and carry its id. Null quantities and prices stay
            // null through the casts to double?.
            var articleEntity = new ShopOrderArticlesEntity()
            {
                FkOrder = order.Id,
                FkArticle = article.FkArticle,
                FkArticleGroup = article.FkArticleGroup,
                FkArticleType = article.FkArticleType,
                Description = article.Description.NormalizeResponse(ShopOrderArticlesFields.Description),
                DescriptionInfo = article.DescriptionInfo.NormalizeResponse(ShopOrderArticlesFields.DescriptionInfo),
                Quantity = article.Quantity == null ? null : (double?)article.Quantity,
                PricePerUnit = article.PricePerUnit == null ? null : (double?)article.PricePerUnit,
                PriceTotal = article.PriceTotal == null ? null : (double?)article.PriceTotal,
                AdditionalJson = article.AdditionalJson,
                PerUnit = article.PerUnit,
                DateCreated = DateTime.Now,
                DateModified = DateTime.Now,
            };

            return articleEntity;
        }

        #region Properties

        /// <summary>
        /// Projection of basic lines in the cart
        /// </summary>
        protected static QueryParameters CartLinesQueryParameters = new Query()
            .SetTable(ShopCartArticlesFields.Table)
            .AddJoin(ShopCartArticlesFields.Relations.Articles)
            .AddJoin(ShopArticleFields.Relations.ArticleState, JoinType.Left, 
                ShopArticleStateFields.DateFrom <= new SqlExpression().Now()
                    & (ShopArticleStateFields.DateTill == null | ShopArticleStateFields.DateTill > new SqlExpression().Now())
            )
            .AddCondition(ShopArticleFields.Inactive == null | ShopArticleFields.Inactive == false)
            .AddCondition(ShopArticleStateFields.Inactive == null | ShopArticleStateFields.Inactive == false)
            .AddJoin(ShopCartArticlesFields.Relations.Cart)
            .AddOrder(ShopCartArticlesFields.DateCreated)
            .Parameters;

        #endregion
    }
}
