// Stand-in for QuaraNo.Cms (CMS host): row of the activity type table.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Entities;

public class ActivityEntity : EntityBase
{
    public ActivityEntity() : base(ActivityFields.Table)
    {
    }

    public uint Id
    {
        get { return GetValue<uint>(ActivityFields.Id.Field); }
        set { this[ActivityFields.Id.Field] = value; }
    }

    public string Label
    {
        get { return GetValue<string>(ActivityFields.Label.Field); }
        set { this[ActivityFields.Label.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ActivityFields.DateModified.Field); }
        set { this[ActivityFields.DateModified.Field] = value; }
    }
}
