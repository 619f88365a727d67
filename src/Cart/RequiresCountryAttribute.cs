/*
 * Validates the country field against cart settings. NawRequiresCountry comes from the ICartHelper
 * service in the validation context, and only when it is set does a null value fail. The failure
 * carries the CMS "validate_field_required" message, found through the request-context lookup in
 * ValidationContextExtension.
 */
using System.ComponentModel.DataAnnotations;
using QuaraNo.Cms;
using QuaraNo.Cms.Models;

namespace QuaraNo.Shop.Cart;

public class RequiresCountryAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        CartSettings cartSettings =
            validationContext.GetService<ICartHelper>().CartSettings;

        bool requiresCountry =
            cartSettings.NawRequiresCountry;

        if (!requiresCountry)
        {
            return ValidationResult.Success;
        }

        if (value == null)
        {
            return
                new ValidationResult(validationContext.RequestContext()
                    .CmsMessages("validate_field_required"));
        }

        return
            ValidationResult.Success;
    }
}

public static class ValidationContextExtension
{
    public static CmsRequestContext RequestContext(this ValidationContext validationContext)
    {
        return
            validationContext.GetService<CmsRequestContext>();
    }
}
