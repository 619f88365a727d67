// Stand-in for QuaraNo.Orm (ORM): converts values between CLR property types and what SQLite stores.
using System.Globalization;

namespace QuaraNo.Orm.DataTranslation;

public static class ValueConverter
{
    /// <summary>Converts a value to the given type; null (or DBNull) gives null, or default for a non-nullable value type.</summary>
    public static object Convert(object value, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (value is null || value is DBNull)
            return type.IsValueType && Nullable.GetUnderlyingType(type) is null ? Activator.CreateInstance(type) : null;
        if (target.IsInstanceOfType(value))
            return value;
        if (target.IsEnum)
            return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
        if (target == typeof(DateTime) && value is string text)
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        if (target == typeof(string))
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        if (value is Enum)
            value = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }

    public static T Convert<T>(object value) => (T)Convert(value, typeof(T));

    /// <summary>The value as a SQLite parameter: enums and integers as INTEGER, bool as 0/1, floats as REAL.</summary>
    public static object ToDb(object value) => value switch
    {
        null => DBNull.Value,
        Enum e => System.Convert.ToInt64(e, CultureInfo.InvariantCulture),
        bool b => b ? 1L : 0L,
        uint or int or long or ushort or short or byte => System.Convert.ToInt64(value, CultureInfo.InvariantCulture),
        float or decimal => System.Convert.ToDouble(value, CultureInfo.InvariantCulture),
        _ => value,
    };
}
