// Stand-in for QuaraNo.Common (common library): a display name given as a key in a resource type.
namespace QuaraNo.Common.Localization;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class CommonDisplayNameAttribute : Attribute
{
    public Type ResourceType { get; set; }
    public string Name { get; set; }
}
