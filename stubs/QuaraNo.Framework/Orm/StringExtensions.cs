// Stand-in for QuaraNo.Orm (ORM): fits a value to its column.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Orm.Extensions;

public static class StringExtensions
{
    /// <summary>Cuts the value to the field's Length (when it has one).</summary>
    public static string NormalizeResponse(this string value, EntityField field) =>
        value is not null && field.Length > 0 && value.Length > field.Length ? value[..field.Length] : value;
}
