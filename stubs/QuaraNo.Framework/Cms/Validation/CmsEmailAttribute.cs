// Stand-in for QuaraNo.Cms (CMS host): checks the format of an email address; empty passes.
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace QuaraNo.Cms.Validation;

[AttributeUsage(AttributeTargets.Property)]
public class CmsEmailAttribute() : ValidationAttribute("The {0} field is not a valid email address.")
{
    private static readonly Regex Email = new(@"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");

    public override bool IsValid(object value) =>
        string.IsNullOrEmpty(value as string) || Email.IsMatch((string)value);
}
