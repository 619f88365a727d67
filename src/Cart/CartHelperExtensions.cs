/*
 * Request-context shortcuts for the current session's cart. Each opens and disposes its own
 * EntityHelper and returns false or null when the request has no session.
 */
using QuaraNo.Cms;
using QuaraNo.Orm;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using EntityBaseExtension = QuaraNo.Orm.Entities.EntityBaseExtension;

namespace QuaraNo.Shop.Cart;

public static class CartHelperExtensions
{
    public static bool CartExists(this CmsRequestContext requestContext)
    {
        if (!requestContext.HasSession())
        {
            return false;
        }

        using (var eh = EntityHelper.Create())
        {
            // The cart is looked up by session id, and the answer is whatever Exists() reports for
            // the fetched entity.
            ShopCartEntity cart = eh.FetchEntity<ShopCartEntity>(ShopCartFields.FkSession == requestContext.Session.SessionId);
            return cart.Exists();

        }
    }

    public static CartNawModel CartNaw(this CmsRequestContext requestContext)
    {
        if (!requestContext.HasSession())
        {
            return null;
        }

        using (var eh = EntityHelper.Create())
        {
            // The ICartHelper service does the work, using the helper created here, which is
            // disposed once the call returns.
            return requestContext.GetService<ICartHelper>().CartNaw(eh, requestContext);
        }
    }
}
