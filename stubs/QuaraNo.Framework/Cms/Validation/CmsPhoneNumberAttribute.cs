// Stand-in for QuaraNo.Cms (CMS host): checks a phone number (8-15 digits, optional +, spaces, dashes, parentheses); empty passes.
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace QuaraNo.Cms.Validation;

[AttributeUsage(AttributeTargets.Property)]
public class CmsPhoneNumberAttribute() : ValidationAttribute("The {0} field is not a valid phone number.")
{
    private static readonly Regex Phone = new(@"^\+?[0-9 ()\-]+$");

    public override bool IsValid(object value)
    {
        if (value is not string text || text.Length == 0)
            return true;
        int digits = text.Count(char.IsAsciiDigit);
        return Phone.IsMatch(text) && digits >= 8 && digits <= 15;
    }
}
