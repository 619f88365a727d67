/*
 * Service contract for cart work, resolved from the request context by the cart extensions and
 * from the validation context by RequiresCountryAttribute. Many operations come in pairs: one
 * takes only the request context, and the other also takes an EntityHelper so a caller can run
 * several steps on one helper it owns. Cart lines can be read as any CartArticleModel subtype
 * through a query and a projector. Orders are built either from CartContent or from a cart
 * overview.
 */
using System;
using QuaraNo.Cms;
using QuaraNo.Cms.Iso3166;
using QuaraNo.Common.Collections;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model;

namespace QuaraNo.Shop.Cart;

public interface ICartHelper
{
    CartSettings CartSettings { get; }

    Query CartLinesQuery(CmsRequestContext requestContext);

    Query CartLinesQuery(ShopCartEntity cartEntity);

    CartContent GetCartContent(EntityHelper entityHelper, ShopCartEntity cartEntity);

    ShopArticleEntity GetArticle(uint fkArticle);

    EntityProjector<T> GetCartArticleModelProjector<T>() where T : CartArticleModel, new();

    ShopCartArticlesEntity Add(EntityHelper entityHelper, CmsRequestContext requestContext, ShopArticleEntity article, uint quantity);

    bool RemoveFromCart(EntityHelper entityHelper, CmsRequestContext request, uint FkCartArticle);

    ShopCartEntity GetOrCreateCart(EntityHelper entityHelper, CmsRequestContext requestContext);

    void DetachCurrent(CmsRequestContext requestHelper);

    CartViewModel GetSummary(CmsRequestContext requestContext);

    CartViewModel GetSummary(CmsRequestContext requestHelper, EntityHelper entityHelper);

    OrderOverviewConfirmationModel<CartArticleModel> GetCart(CmsRequestContext requestContext);

    OrderOverviewConfirmationModel<T> GetCart<T>(CmsRequestContext requestContext) where T : CartArticleModel, new();

    OrderOverviewConfirmationModel<T> GetCart<T>(EntityHelper entityHelper, CmsRequestContext requestContext) where T : CartArticleModel, new();

    /// <summary>
    /// The most general overload: the caller supplies both the line query and the projector that
    /// maps rows onto T, for instance from CartLinesQuery and
    /// GetCartArticleModelProjector&lt;T&gt;.
    /// </summary>
    OrderOverviewConfirmationModel<T> GetCart<T>(EntityHelper entityHelper, CmsRequestContext requestContext, Query query, EntityProjector<T> projector) where T : CartArticleModel, new();

    float? GetTaxPercentage(TaxRate? taxRate);

    CartNawModel CartNaw(CmsRequestContext requestContext);

    CartNawModel CartNaw(EntityHelper entityHelper, CmsRequestContext requestContext);

    void SaveCartNaw(CmsRequestContext requestContext, CartNawModel model);

    float GetTax(DateTime dateTax, TaxRate taxRate);

    VatModel Tax { get; }

    OrderOverviewModel GetOrder(uint orderId);
    OrderOverviewModel GetOrder(EntityHelper entityHelper, uint orderId);

    /// <summary>
    /// Both order-building overloads take the cart entity, a VAT model and a test-mode flag.
    /// </summary>
    ShopOrderEntity CreateOrderEntity(CmsRequestContext requestContext, ShopCartEntity cartEntity, CartContent cartContent, VatModel vat, bool testMode);

    ShopOrderEntity CreateOrderEntity<T>(CmsRequestContext requestContext, ShopCartEntity cartEntity, OrderOverviewConfirmationModel<T> cartOverview, VatModel vat, bool testMode) where T : CartArticleModel;

    ShopOrderArticlesEntity CreateShopOrderArticle(ShopOrderEntity order, CartArticleModel article);
}
