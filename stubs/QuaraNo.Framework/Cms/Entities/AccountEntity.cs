// Stand-in for QuaraNo.Cms (CMS host): row of the account table.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Entities;

public class AccountEntity : EntityBase
{
    public AccountEntity() : base(AccountFields.Table)
    {
    }

    public uint Id
    {
        get { return GetValue<uint>(AccountFields.Id.Field); }
        set { this[AccountFields.Id.Field] = value; }
    }

    public string Name
    {
        get { return GetValue<string>(AccountFields.Name.Field); }
        set { this[AccountFields.Name.Field] = value; }
    }

    public string Email
    {
        get { return GetValue<string>(AccountFields.Email.Field); }
        set { this[AccountFields.Email.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(AccountFields.DateModified.Field); }
        set { this[AccountFields.DateModified.Field] = value; }
    }
}
