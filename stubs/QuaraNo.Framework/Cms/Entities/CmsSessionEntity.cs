// Stand-in for QuaraNo.Cms (CMS host): row of the visitor session table; its id is the session id.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Entities;

public class CmsSessionEntity : EntityBase
{
    public CmsSessionEntity() : base(CmsSessionFields.Table)
    {
    }

    public uint Id
    {
        get { return GetValue<uint>(CmsSessionFields.Id.Field); }
        set { this[CmsSessionFields.Id.Field] = value; }
    }

    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(CmsSessionFields.DateCreated.Field); }
        set { this[CmsSessionFields.DateCreated.Field] = value; }
    }
}
