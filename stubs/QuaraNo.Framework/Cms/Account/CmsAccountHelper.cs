// Stand-in for QuaraNo.Cms (CMS host): reads stored accounts.
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Account;

public class CmsAccountHelper
{
    /// <summary>
    /// The stored account row with the given account's id; null when there is none.
    /// </summary>
    public AccountEntity GetAccount(EntityHelper eh, AccountEntity account) =>
        account == null ? null : eh.FetchEntity<AccountEntity>(AccountFields.Id == account.Id);
}
