// Stand-in for QuaraNo.Cms (CMS host): the per-request context (session, domain, account, services, messages).
using Microsoft.AspNetCore.Http;
using QuaraNo.Cms.Authentication;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms;

public class CmsRequestContext : IServiceProvider
{
    private static readonly Dictionary<string, string> Messages = new()
    {
        ["validate_field_required"] = "This field is required.",
    };

    private readonly IServiceProvider services;
    private readonly IHttpContextAccessor httpContextAccessor;
    private DomainEntity domain;
    private bool domainResolved;

    public CmsRequestContext(IServiceProvider services)
    {
        this.services = services;
        httpContextAccessor = services?.GetService(typeof(IHttpContextAccessor)) as IHttpContextAccessor;
        Session = new CmsSession(() => HttpContext);
    }

    internal HttpContext HttpContext => httpContextAccessor?.HttpContext;

    public CmsSession Session { get; }

    public bool HasSession() => Session.SessionId != null;

    /// <summary>
    /// Unless set, the domain row whose name is the request's host; null without a request.
    /// </summary>
    public DomainEntity Domain
    {
        get
        {
            if (!domainResolved)
            {
                domainResolved = true;
                string host = HttpContext?.Request.Host.Host;
                if (!string.IsNullOrEmpty(host))
                {
                    using var eh = EntityHelper.Create();
                    domain = eh.FetchEntity<DomainEntity>(DomainFields.Name == host);
                }
            }
            return domain;
        }
        set
        {
            domain = value;
            domainResolved = true;
        }
    }

    /// <summary>
    /// The signed-in account; sign-in is the host's and is not rebuilt, so null unless set.
    /// </summary>
    public AccountEntity Account { get; set; }

    /// <summary>
    /// From the request's services; asked for CmsRequestContext, this context itself.
    /// </summary>
    public object GetService(Type serviceType) =>
        serviceType == typeof(CmsRequestContext) ? this : services?.GetService(serviceType);

    public T GetService<T>() => GetService(typeof(T)) is T service ? service : default;

    public string CmsMessages(string key) => key != null && Messages.TryGetValue(key, out var text) ? text : key;
}
