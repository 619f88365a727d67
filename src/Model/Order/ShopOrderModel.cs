/*
 * Describes an order for display and form binding, leaving the article line type to T, which must
 * have a public parameterless constructor. Most properties carry a ShopOrderField attribute that
 * ties them to an order field, a ShopTranslation key for their label, and in places DataType hints
 * for dates and currency. Shop and OrderPrefix are tied to shop fields instead, and a few
 * properties have no field attribute at all. Name and OrderNummer are computed from other
 * properties and have no setter.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using QuaraNo.Cms.Validation;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Resources;

namespace QuaraNo.Shop.Model.Order
{
    public class ShopOrderModel<T>
        where T: new ()
    {
        /// <summary>
        /// The true argument on EntityProjector is passed only here; Articles uses the attribute
        /// without it.
        /// </summary>
        [EntityProjector(true)]
        [ShopOrderField(ShopOrderFieldIndex.Id)]
        public virtual uint? Id { get; set; }

        /// <summary>
        /// Tied through ShopField to a shop field rather than an order field.
        /// </summary>
        [ShopField(ShopFieldIndex.OrderPrefix)]
        public virtual string OrderPrefix { get; set; }

        /// <summary>
        /// The property is named Shop but is tied to the shop's Label field.
        /// </summary>
        [ShopField(ShopFieldIndex.Label)]
        public virtual string Shop { get; set; }

        /// <summary>
        /// DataType.Date marks the value as date-only for display and editor templates; the
        /// DateTime itself still carries a time of day.
        /// </summary>
        [DataType(DataType.Date)]
        [ShopTranslation("date_created")]
        [ShopOrderField(ShopOrderFieldIndex.DateCreated)]
        public virtual DateTime? DateCreated { get; set; }

        [DataType(DataType.Date)]
        [ShopTranslation("date_modified")]
        [ShopOrderField(ShopOrderFieldIndex.DateModified)]
        public virtual DateTime? DateModified { get; set; }

        // Order details
        [ShopTranslation("cart_naw_legal")]
        [ShopOrderField(ShopOrderFieldIndex.Legal)]
        public virtual Legal? Legal { get; set; }

        [ShopTranslation("cart_naw_company")]
        [ShopOrderField(ShopOrderFieldIndex.Company)]
        public virtual string Company { get; set; }

        [ShopTranslation("cart_naw_gender")]
        [ShopOrderField(ShopOrderFieldIndex.Gender)]
        public virtual Gender? Gender { get; set; }

        [ShopTranslation("cart_naw_department")]
        [ShopOrderField(ShopOrderFieldIndex.Department)]
        public virtual string Department { get; set; }

        [ShopTranslation("cart_naw_function")]
        [ShopOrderField(ShopOrderFieldIndex.Function)]
        public virtual string Function { get; set; }

        [ShopTranslation("cart_naw_surname")]
        [ShopOrderField(ShopOrderFieldIndex.Surname)]
        public virtual string Surname { get; set; }

        [ShopTranslation("cart_naw_prefix")]
        [ShopOrderField(ShopOrderFieldIndex.Prefix)]
        public virtual string Prefix { get; set; }

        [ShopTranslation("cart_naw_firstname")]
        [ShopOrderField(ShopOrderFieldIndex.Firstname)]
        public virtual string Firstname { get; set; }

        [ShopTranslation("cart_naw_address")]
        [ShopOrderField(ShopOrderFieldIndex.Address)]
        public virtual string Address { get; set; }
        
        /// <summary>
        /// The label key says zipcode while the property and the field index say Postalcode; all
        /// three refer to this one value.
        /// </summary>
        [ShopTranslation("cart_naw_zipcode")]
        [ShopOrderField(ShopOrderFieldIndex.Postalcode)]
        public virtual string Postalcode { get; set; }

        [ShopTranslation("cart_naw_city")]
        [ShopOrderField(ShopOrderFieldIndex.City)]
        public virtual string City { get; set; }

        [ShopTranslation("cart_naw_country")]
        [ShopOrderField(ShopOrderFieldIndex.FkCountry)]
        public virtual uint? FkCountry { get; set; }

        [ShopTranslation("cart_naw_email")]
        [CmsEmail]
        [ShopOrderField(ShopOrderFieldIndex.Email)]
        public virtual string Email { get; set; }

        [ShopTranslation("cart_naw_email_invoice")]
        [CmsEmail]
        [ShopOrderField(ShopOrderFieldIndex.EmailInvoice)]
        public virtual string EmailInvoice { get; set; }

        [ShopTranslation("cart_tax_number")]
        [ShopOrderField(ShopOrderFieldIndex.TaxNumber)]
        public virtual string TaxNumber { get; set; }

        [ShopTranslation("cart_naw_phonenr")]
        [ShopOrderField(ShopOrderFieldIndex.Phone)]
        public virtual string Phone { get; set; }

        [ShopTranslation("cart_naw_reference")]
        [ShopOrderField(ShopOrderFieldIndex.Reference)]
        public virtual string Reference { get; set; }

        /// <summary>
        /// Has no field attribute and no translation key, so attributes tie it to no order field
        /// and it must be filled by other code.
        /// </summary>
        public virtual uint? InvoiceExpirationDays { get; set; }

        [ShopTranslation("cart_naw_comment")]
        [ShopOrderField(ShopOrderFieldIndex.Comment)]
        public virtual string Comment { get; set; }


        [ShopTranslation("order_total_excl")]
        [DataType (DataType.Currency)]
        [ShopOrderField(ShopOrderFieldIndex.TotalExcl)]
        public virtual double? TotalExcl { get; set; }

        /// <summary>
        /// The property is TotalVat but the field index is TotalTax; renaming either side must keep
        /// this pairing.
        /// </summary>
        [ShopTranslation("order_total_vat")]
        [DataType(DataType.Currency)]
        [ShopOrderField(ShopOrderFieldIndex.TotalTax)]
        public virtual double? TotalVat { get; set; }

        [ShopTranslation("order_total_incl")]
        [DataType(DataType.Currency)]
        [ShopOrderField(ShopOrderFieldIndex.TotalIncl)]
        public virtual double? TotalIncl { get; set; }

        [ShopTranslation("order_total_testmode")]
        [ShopOrderField(ShopOrderFieldIndex.TestMode)]
        public virtual bool? TestMode { get; set; }

        [ShopTranslation("order_vat_percentage")]
        [ShopOrderField(ShopOrderFieldIndex.VatPercentage)]
        public virtual float? VatPercentage { get; set; }

        /// <summary>
        /// Has a label key but no field attribute, so it is not tied to any order field.
        /// </summary>
        [ShopTranslation("order_quantity")]
        public virtual uint? Quantity { get; set; }

        /// <summary>
        /// OrderState and PaymentState are nullable enums, so a model can carry neither state.
        /// </summary>
        [ShopTranslation("order_state")]
        [ShopOrderField(ShopOrderFieldIndex.State)]
        public virtual ShopOrderState? OrderState { get; set; }

        [ShopTranslation("order_payment_state")]
        [ShopOrderField(ShopOrderFieldIndex.PaymentState)]
        public virtual ShopOrderPaymentState? PaymentState { get; set; }

        // Order articles
        [EntityProjector]
        [ShopTranslation("order_articles")]
        public virtual List<T> Articles { get; set; }

        // Calculated fields
        [ShopTranslation("cart_naw_name")]
        public virtual string Name => new List<string> { Firstname, Prefix, Surname }.Combine(" ");

        /// <summary>
        /// BindNever keeps ASP.NET Core model binding from reading this from a request; it has no
        /// setter in any case and always follows Id.
        /// </summary>
        [BindNever]
        [ShopTranslation("order_number")]
        public virtual string OrderNummer
        {
            get
            {
                // Uses the raw Id, so an Id of 42 reads "42"; with no Id, Nullable ToString gives
                // an empty string.
                return Id.ToString();
            }
        }
    }
}
