// Stand-in for QuaraNo.Cms (CMS host): the countries, read once from the embedded iso3166.csv.
namespace QuaraNo.Cms.Iso3166;

public class Iso3166CacheHelper
{
    private const uint NederlandId = 528;
    private static readonly Lazy<Iso3166CacheHelper> instance = new(() => new Iso3166CacheHelper());
    private static readonly Lazy<List<Iso3166Model>> countries = new(Load);

    public static Iso3166CacheHelper Instance => instance.Value;

    public IEnumerable<Iso3166Model> Current => countries.Value;

    public Iso3166Model Nederland => Current.FirstOrDefault(c => c.Id == NederlandId);

    private static List<Iso3166Model> Load()
    {
        var assembly = typeof(Iso3166CacheHelper).Assembly;
        string resource = assembly.GetManifestResourceNames().Single(n => n.EndsWith("iso3166.csv"));
        using var reader = new StreamReader(assembly.GetManifestResourceStream(resource));
        return reader.ReadToEnd()
            .Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(line => !line.StartsWith('#'))
            .Skip(1)
            .Select(line => line.Split(';'))
            .Select(c => new Iso3166Model { Id = uint.Parse(c[0]), Code = c[1], Name = c[2], PostalCodePattern = c[3] })
            .ToList();
    }
}
