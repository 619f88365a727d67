// Stand-in for QuaraNo.Cms (CMS host): one ISO 3166 country with its postal code format.
namespace QuaraNo.Cms.Iso3166;

public class Iso3166Model
{
    /// <summary>
    /// The ISO 3166 numeric code, e.g. 528 for the Netherlands.
    /// </summary>
    public uint Id { get; set; }
    /// <summary>
    /// The ISO 3166 alpha-2 code, e.g. "NL".
    /// </summary>
    public string Code { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Regular expression a postal code of this country must match.
    /// </summary>
    public string PostalCodePattern { get; set; }
}
