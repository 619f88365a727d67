// Stand-in for QuaraNo.Cms (CMS host): row of the activity stream table; ObjData holds the activity as JSON.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Entities;

public class ActivityStreamEntity : EntityBase
{
    public ActivityStreamEntity() : base(ActivityStreamFields.Table)
    {
    }

    public uint Id
    {
        get { return GetValue<uint>(ActivityStreamFields.Id.Field); }
        set { this[ActivityStreamFields.Id.Field] = value; }
    }

    public uint? FkActivity
    {
        get { return GetValue<uint?>(ActivityStreamFields.FkActivity.Field); }
        set { this[ActivityStreamFields.FkActivity.Field] = value; }
    }

    public uint? FkAccount
    {
        get { return GetValue<uint?>(ActivityStreamFields.FkAccount.Field); }
        set { this[ActivityStreamFields.FkAccount.Field] = value; }
    }

    public string ObjData
    {
        get { return GetValue<string>(ActivityStreamFields.ObjData.Field); }
        set { this[ActivityStreamFields.ObjData.Field] = value; }
    }

    public DateTime? DateCreated
    {
        get { return GetValue<DateTime?>(ActivityStreamFields.DateCreated.Field); }
        set { this[ActivityStreamFields.DateCreated.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ActivityStreamFields.DateModified.Field); }
        set { this[ActivityStreamFields.DateModified.Field] = value; }
    }
}
