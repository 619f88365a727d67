// Stand-in for QuaraNo.Common (common library): helpers that add or prefix text only when there is text.
namespace QuaraNo.Common.Convert;

public static class ConvertExtensions
{
    public static void AddNotNullOrEmpty(this List<string> list, string value)
    {
        if (!string.IsNullOrEmpty(value))
            list.Add(value);
    }

    public static string AppendIfNotEmpty(this string value, string prefix) =>
        string.IsNullOrEmpty(value) ? value : prefix + value;
}
