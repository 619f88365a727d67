// Stand-in for QuaraNo.Cms (CMS host): names the activity type an activity class is logged under.
namespace QuaraNo.Cms.Activities;

[AttributeUsage(AttributeTargets.Class)]
public class ActivityLabelAttribute(string label) : Attribute
{
    public string Label { get; } = label;
}
