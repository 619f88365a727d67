// Stand-in for QuaraNo.Common (common library): null-safe collection and string helpers.
namespace QuaraNo;

public static class CommonExtensions
{
    public static bool IsEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();

    public static string Combine(this IEnumerable<string> source, string separator) =>
        string.Join(separator, (source ?? []).Where(s => !string.IsNullOrWhiteSpace(s)));

    public static string Slim(this string value) => value?.Trim();
}
