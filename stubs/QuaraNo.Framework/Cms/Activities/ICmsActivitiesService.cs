// Stand-in for QuaraNo.Cms (CMS host): access to the activity types.
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Cms.Activities;

public interface ICmsActivitiesService
{
    ActivityEntity GetOrCreateActivity<T>(EntityHelper eh);
}
