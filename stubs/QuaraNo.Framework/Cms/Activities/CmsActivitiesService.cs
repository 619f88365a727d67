// Stand-in for QuaraNo.Cms (CMS host): finds or creates the activity type row of an activity class.
using System.Reflection;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Activities;

public class CmsActivitiesService : ICmsActivitiesService
{
    private static readonly object createLock = new();

    public ActivityEntity GetOrCreateActivity<T>(EntityHelper eh) => GetOrCreate(eh, typeof(T));

    /// <summary>
    /// The activity row whose label is the class's [ActivityLabel] (else its name), created when missing.
    /// </summary>
    internal static ActivityEntity GetOrCreate(EntityHelper eh, Type activityType)
    {
        string label = activityType.GetCustomAttribute<ActivityLabelAttribute>()?.Label ?? activityType.Name;
        lock (createLock)
        {
            var activity = eh.FetchEntity<ActivityEntity>(ActivityFields.Label == label);
            if (activity != null)
                return activity;

            activity = new ActivityEntity { Label = label, DateModified = DateTime.Now };
            eh.Save(activity);
            return activity;
        }
    }
}
