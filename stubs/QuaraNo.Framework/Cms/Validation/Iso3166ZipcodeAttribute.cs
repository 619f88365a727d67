// Stand-in for QuaraNo.Cms (CMS host): checks a postal code against the format of the chosen country (default the Netherlands).
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using QuaraNo.Cms.Iso3166;

namespace QuaraNo.Cms.Validation;

[AttributeUsage(AttributeTargets.Property)]
public class Iso3166ZipcodeAttribute() : ValidationAttribute("The {0} field is not a valid postal code.")
{
    /// <summary>
    /// The property holding the country id (ISO 3166 numeric).
    /// </summary>
    public string PropertyName { get; set; }
    public bool Required { get; set; }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        string zipcode = (value as string)?.Trim();
        if (string.IsNullOrEmpty(zipcode))
            return Required
                ? new ValidationResult($"The {validationContext.DisplayName} field is required.", RequiredIfAttribute.MemberNames(validationContext))
                : ValidationResult.Success;

        object countryId = PropertyName == null ? null
            : validationContext.ObjectType.GetProperty(PropertyName)?.GetValue(validationContext.ObjectInstance);
        var countries = validationContext.GetService(typeof(Iso3166CacheHelper)) as Iso3166CacheHelper ?? Iso3166CacheHelper.Instance;
        Iso3166Model country = countryId == null
            ? countries.Nederland
            : countries.Current.FirstOrDefault(c => c.Id == System.Convert.ToUInt32(countryId));

        // An unknown country has no known format, so any postal code passes.
        if (string.IsNullOrEmpty(country?.PostalCodePattern) || Regex.IsMatch(zipcode, country.PostalCodePattern))
            return ValidationResult.Success;
        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), RequiredIfAttribute.MemberNames(validationContext));
    }
}
