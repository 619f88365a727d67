// Stand-in for QuaraNo.Common (common library): other texts that stand for an enum value.
namespace QuaraNo.Common;

[AttributeUsage(AttributeTargets.Field)]
public class EnumAlternativeNamesAttribute(params string[] names) : Attribute
{
    public string[] Names { get; } = names;
}
