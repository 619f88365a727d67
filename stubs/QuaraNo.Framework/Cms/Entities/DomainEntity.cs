// Stand-in for QuaraNo.Cms (CMS host): row of the domain (site) table.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Entities;

public class DomainEntity : EntityBase
{
    public DomainEntity() : base(DomainFields.Table)
    {
    }

    public uint Id
    {
        get { return GetValue<uint>(DomainFields.Id.Field); }
        set { this[DomainFields.Id.Field] = value; }
    }

    public string Name
    {
        get { return GetValue<string>(DomainFields.Name.Field); }
        set { this[DomainFields.Name.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(DomainFields.DateModified.Field); }
        set { this[DomainFields.DateModified.Field] = value; }
    }
}
