/*
 * Holds the resource keys for shop texts as string constants, grouped into default, cart
 * contact-field and order/invoice sets. ShopTranslationAttribute points its ResourceType at this
 * abstract class, so the class is never instantiated and only serves as a place for the keys.
 * Because the values are const, each key is copied into the code that uses it at compile time, so
 * changing a key means rebuilding those callers.
 */
namespace QuaraNo.Shop.Resources
{
    /// <summary>
    /// Global text strings.
    /// </summary>
    public abstract class ShopTranslation
    {
        #region Default
        public const string DateModified = "date_modified";
        public const string DateCreated = "date_created";
        #endregion

        #region CartNaw's
        public const string CartNawName = "cart_naw_name";
        public const string CartNawLegal = "cart_naw_legal";
        public const string CartNawGender = "cart_naw_gender";
        public const string CartNawSalutation = "cart_naw_salutation";
        public const string CartNawCompany = "cart_naw_company";
        public const string CartNawSurname = "cart_naw_surname";
        /// <summary>
        /// Several keys differ from their constant names, as prefix here, and zipcode and phonenr
        /// below. The key string, not the constant name, is the value callers receive.
        /// </summary>
        public const string CartNawSurnamePrefix = "cart_naw_prefix";
        public const string CartNawFirstname = "cart_naw_firstname";
        public const string CartNawInitials = "cart_naw_initials";
        public const string CartNawFunction = "cart_naw_function";
        public const string CartNawDepartment = "cart_naw_department";
        public const string CartNawAddress = "cart_naw_address";
        public const string CartNawPostalCode = "cart_naw_zipcode";
        public const string CartNawCity = "cart_naw_city";
        public const string CartNawCountry = "cart_naw_country";
        /// <summary>
        /// CartNawCountry and CartNawFkIso3166 both carry the key cart_naw_country, so the country
        /// field and the country code field get whatever text is found under that one key.
        /// </summary>
        public const string CartNawFkIso3166 = "cart_naw_country";
        public const string CartNawPhone = "cart_naw_phonenr";
        /// <summary>
        /// Unlike the rest of this region, CartTaxNumber has no Naw part in either its name or its
        /// key.
        /// </summary>
        public const string CartTaxNumber = "cart_tax_number";
        public const string CartNawMobile = "cart_naw_mobile";
        public const string CartNawEmail = "cart_naw_email";
        public const string CartNawInvoiceEmail = "cart_naw_email_invoice";
        public const string CartNawReference = "cart_naw_reference";
        public const string CartNawComment = "cart_naw_comment";
        public const string CartNawAlternativeDeliveryAddress = "cart_naw_alt_delivery";
        public const string CartNawBirthday = "cart_naw_birthday";
        public const string CartNawBirthCity = "cart_naw_birth_city";
        #endregion

        #region Order
        public const string OrderTotalExcl = "order_total_excl";
        public const string OrderTotalVat = "order_total_vat";
        public const string OrderTotalIncl = "order_total_incl";
        /// <summary>
        /// OrderTestMode uses a key under the order_total prefix, next to the three totals above.
        /// </summary>
        public const string OrderTestMode = "order_total_testmode";
        public const string OrderVatPercentage = "order_vat_percentage";
        public const string OrderQuantity = "order_quantity";
        public const string OrderState = "order_state";
        public const string OrderPaymentState = "order_payment_state";
        public const string OrderArticles = "order_articles";
        public const string OrderArticleDescription = "order_article_description";
        public const string OrderArticleDescriptionInfo = "order_article_description_info";
        public const string OrderArticleQuantity = "order_article_quantity";
        public const string OrderArticlePricePerUnit = "order_article_price_per_unit";
        public const string OrderArticlePriceTotal = "order_article_price_total";
        public const string OrderArticlePerUnit = "order_article_per_unit";
        public const string OrderArticleChildren = "order_article_children";
        public const string OrderNumber = "order_number";
        public const string OrderOfferNumber = "order_offer_number";
        public const string OrderInvoiceNumber = "order_invoice_number";
        /// <summary>
        /// The invoice keys sit in the Order region but use their own invoice prefix.
        /// </summary>
        public const string InvoiceDate = "invoice_date";
        public const string InvoiceVatMethod = "invoice_vat_method";
        public const string InvoiceCustomerNumber = "invoice_customer_number";
        public const string InvoiceOrderReference = "invoice_order_reference";
        public const string InvoiceCompany = "invoice_company";
        public const string InvoiceRecipient = "invoice_recipient";
        /// <summary>
        /// The due and paid keys put date before the qualifier, which is the reverse of the
        /// constant names.
        /// </summary>
        public const string InvoiceDueDate = "invoice_date_due";
        public const string InvoicePaidDate = "invoice_date_paid";
        #endregion
    }
}
