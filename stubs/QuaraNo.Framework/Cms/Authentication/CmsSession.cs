// Stand-in for QuaraNo.Cms (CMS host): the visitor session, a row in cms_session whose id travels in a cookie.
using Microsoft.AspNetCore.Http;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Authentication;

public class CmsSession
{
    private const string CookieName = "cms_session";

    private readonly Func<HttpContext> httpContext;
    private uint? sessionId;
    private bool cookieRead;

    internal CmsSession(Func<HttpContext> httpContext) => this.httpContext = httpContext;

    /// <summary>
    /// The session id, taken from the cookie when it names a stored session; null when there is none.
    /// </summary>
    public uint? SessionId
    {
        get
        {
            if (!cookieRead)
            {
                cookieRead = true;
                sessionId ??= ReadCookie();
            }
            return sessionId;
        }
    }

    /// <summary>
    /// Starts a new session: a new cms_session row gives an id that stays unique across restarts.
    /// </summary>
    public void SetSession()
    {
        var session = new CmsSessionEntity { DateCreated = DateTime.Now };
        using (var eh = EntityHelper.Create())
        {
            if (!eh.Save(session))
                return;
        }
        sessionId = session.Id;
        cookieRead = true;

        HttpResponse response = httpContext()?.Response;
        if (response != null && !response.HasStarted)
            response.Cookies.Append(CookieName, session.Id.ToString(),
                new CookieOptions { HttpOnly = true, IsEssential = true, SameSite = SameSiteMode.Lax });
    }

    private uint? ReadCookie()
    {
        string value = httpContext()?.Request.Cookies[CookieName];
        if (!uint.TryParse(value, out uint id))
            return null;

        using var eh = EntityHelper.Create();
        return eh.FetchEntity<CmsSessionEntity>(CmsSessionFields.Id == id).Exists() ? id : null;
    }
}
