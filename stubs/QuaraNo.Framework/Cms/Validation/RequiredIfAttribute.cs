// Stand-in for QuaraNo.Cms (CMS host): a value is required only while another property holds a given value.
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Cms.Validation;

[AttributeUsage(AttributeTargets.Property)]
public class RequiredIfAttribute(string propertyName, object value) : ValidationAttribute("The {0} field is required.")
{
    public string PropertyName { get; } = propertyName;
    public object Value { get; } = value;

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        object other = validationContext.ObjectType.GetProperty(PropertyName)?.GetValue(validationContext.ObjectInstance);
        if (!Equals(other, Value) || !string.IsNullOrWhiteSpace(value?.ToString()))
            return ValidationResult.Success;
        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), MemberNames(validationContext));
    }

    internal static string[] MemberNames(ValidationContext validationContext) =>
        validationContext.MemberName == null ? null : [validationContext.MemberName];
}
