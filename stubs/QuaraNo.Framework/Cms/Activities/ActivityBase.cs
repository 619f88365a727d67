// Stand-in for QuaraNo.Cms (CMS host): an activity stored as JSON in a row of the activity stream.
using Newtonsoft.Json;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Activities;

public abstract class ActivityBase<T> where T : ActivityBase<T>
{
    private ActivityStreamEntity entity;

    /// <summary>
    /// The id of the activity stream row; null until saved or fetched.
    /// </summary>
    [JsonIgnore]
    public uint? Id { get; private set; }

    [JsonIgnore]
    public AccountEntity Account { get; set; }

    public void SetEntity(ActivityStreamEntity entity)
    {
        this.entity = entity;
        Id = entity?.Id;
    }

    /// <summary>
    /// Writes this activity to its stream row: the fetched one, else a new one.
    /// </summary>
    public bool Save(EntityHelper eh, CmsRequestContext requestContext)
    {
        ActivityEntity activity = CmsActivitiesService.GetOrCreate(eh, typeof(T));
        ActivityStreamEntity row = entity ?? new ActivityStreamEntity { DateCreated = DateTime.Now };
        row.FkActivity = activity.Id;
        row.FkAccount = Account?.Id ?? requestContext?.Account?.Id ?? row.FkAccount;
        row.ObjData = JsonConvert.SerializeObject(this);
        row.DateModified = DateTime.Now;
        if (!eh.Save(row))
            return false;

        SetEntity(row);
        return true;
    }
}
