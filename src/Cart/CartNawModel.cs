/*
 * Holds the customer's name-and-address details entered at checkout. Data-annotation attributes
 * drive validation, and ShopTranslation keys supply the labels. Surname, first name, address,
 * postal code, city, phone and email carry Required. Company is tied to the Legal choice, the
 * country check depends on cart settings, and the delivery block applies only when an alternative
 * delivery address is chosen.
 */
using System.ComponentModel.DataAnnotations;
using QuaraNo.Cms.Validation;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Resources;

namespace QuaraNo.Shop.Cart;

public class CartNawModel
{
    /// <summary>
    /// Left null, Legal does not match Legal.Company in the RequiredIf on Company, so Company stays
    /// optional until the company option is picked.
    /// </summary>
    [ShopTranslation("cart_naw_legal")]
    public virtual Legal? Legal { get; set; }
    [ShopTranslation("cart_naw_salutation")]
    public virtual Gender? Gender { get; set; }

    [RequiredIf(nameof(Legal), QuaraNo.Shop.Entities.Legal.Company)]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_company")]
    public virtual string Company { get; set; }

    [Required]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_surname")]
    public virtual string Surname { get; set; }
    [MaxLength(15)]
    [ShopTranslation("cart_naw_prefix")]
    public virtual string SurnamePrefix { get; set; }

    [Required]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_firstname")]
    public virtual string Firstname { get; set; }

    [MaxLength(100)]
    [ShopTranslation("cart_naw_department")]
    public virtual string Department { get; set; }
    [MaxLength(100)]
    [ShopTranslation("cart_naw_function")]
    public virtual string Function { get; set; }

    [Required]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_address")]
    public virtual string Address { get; set; }

    /// <summary>
    /// Besides the 7-character limit, the zipcode attribute checks the value against the country
    /// held in FkIso3166.
    /// </summary>
    [Required]
    [MaxLength(7)]
    [ShopTranslation("cart_naw_zipcode")]
    [Iso3166Zipcode(PropertyName = nameof(FkIso3166), Required = true)]
    public virtual string PostalCode { get; set; }

    [Required]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_city")]
    public virtual string City { get; set; }

    /// <summary>
    /// Nullable, so an unanswered country stays null. RequiresCountryAttribute rejects null only
    /// when NawRequiresCountry is set in the cart settings.
    /// </summary>
    [RequiresCountry]
    [ShopTranslation("cart_naw_country")]
    public virtual uint? FkIso3166 { get; set; }

    [Required]
    [MaxLength(15)]
    [ShopTranslation("cart_naw_phonenr")]
    [CmsPhoneNumber]
    public virtual string Phone { get; set; }

    [ShopCartField(ShopCartFieldIndex.TaxNumber)]
    [ShopTranslation("cart_tax_number")]
    public virtual string TaxNumber { get; set; }

    [MaxLength(15)]
    [ShopTranslation("cart_naw_mobile")]
    public virtual string Mobile { get; set; }

    [Required]
    [CmsEmail]
    [MaxLength(130)]
    [ShopTranslation("cart_naw_email")]
    public virtual string Email { get; set; }

    /// <summary>
    /// Optional, but when given it must pass the same e-mail check and 130-character limit as
    /// Email.
    /// </summary>
    [CmsEmail]
    [MaxLength(130)]
    [ShopTranslation("cart_naw_email_invoice")]
    public virtual string InvoiceEmail { get; set; }

    [MaxLength(100)]
    [ShopTranslation("cart_naw_reference")]
    public virtual string Reference { get; set; }

    /// <summary>
    /// Has both a fixed Display name and a translation key. Its 65535-character limit is far wider
    /// than any other field's.
    /// </summary>
    [ShopTranslation("cart_naw_comment")]
    [Display(Name = "Opmerking")]
    [MaxLength(65535)]
    public virtual string Comment { get; set; }

    /// <summary>
    /// A nullable flag: null and false both leave the alternative fields below optional, because
    /// their RequiredIf checks only for true.
    /// </summary>
    [ShopTranslation("cart_naw_alt_delivery")]
    public virtual bool? AlternativeDeliveryAddress { get; set; }

    /// <summary>
    /// All alternative delivery fields but the prefix are required only when AlternativeDeliveryAddress
    /// is true.
    /// </summary>
    [RequiredIf(nameof(AlternativeDeliveryAddress), true)]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_surname")]
    public virtual string AlternativeSurname { get; set; }
    [MaxLength(15)]
    [ShopTranslation("cart_naw_prefix")]
    public virtual string AlternativePrefix { get; set; }

    [RequiredIf(nameof(AlternativeDeliveryAddress), true)]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_firstname")]
    public virtual string AlternativeFirstname { get; set; }

    [RequiredIf(nameof(AlternativeDeliveryAddress), true)]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_address")]
    public virtual string AlternativeAddress { get; set; }

    /// <summary>
    /// Unlike PostalCode, this one gets no country-based zipcode check, only the 7-character limit.
    /// </summary>
    [RequiredIf(nameof(AlternativeDeliveryAddress), true)]
    [MaxLength(7)]
    [ShopTranslation("cart_naw_zipcode")]
    public virtual string AlternativePostalCode { get; set; }

    [RequiredIf(nameof(AlternativeDeliveryAddress), true)]
    [MaxLength(100)]
    [ShopTranslation("cart_naw_city")]
    public virtual string AlternativeCity { get; set; }
}
