/*
 * Represents one shop order invoice as an ORM entity whose typed properties are thin wrappers over
 * the EntityBase value store. Each getter calls GetValue<T> with the property's own type and a
 * column descriptor from ShopOrderInvoiceFields. Each setter writes through the base indexer with
 * that same descriptor. The constructor hands ShopOrderInvoiceFields.Table to the base class, the
 * same class that supplies every descriptor. No property computes, checks or converts anything, so
 * totals, VAT data, dates and address details are only as consistent as the code that assigns
 * them.
 */
using System;
using System.Data;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
    public class ShopOrderInvoiceEntity : EntityBase
    {
        /// <summary>
        /// Binds the entity to the invoice table through the base constructor; it takes no
        /// arguments, so no field value is set here.
        /// </summary>
        public ShopOrderInvoiceEntity()
            : base(ShopOrderInvoiceFields.Table)
        {
        }

        /// <summary>
        /// Unlike the other numbers, dates and flags, this value-typed property is not nullable,
        /// because GetValue is asked for a plain uint; the nullable ones can hold null for no
        /// value.
        /// </summary>
        public uint Id
        {
            get { return this.GetValue<uint>(ShopOrderInvoiceFields.Id.Field); }
            // Getter and setter use the same descriptor; if they differed, a value written through
            // the property would not be the one read back.
            set { this[ShopOrderInvoiceFields.Id.Field] = value; }
        }

        public uint? InvoiceNumber
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.InvoiceNumber.Field); }
            set { this[ShopOrderInvoiceFields.InvoiceNumber.Field] = value; }
        }

        /// <summary>
        /// Stored as text and kept apart from the numeric InvoiceNumber; each is its own column,
        /// and setting one leaves the other as it was.
        /// </summary>
        public string InvoiceID
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.InvoiceID.Field); }
            set { this[ShopOrderInvoiceFields.InvoiceID.Field] = value; }
        }

        public string OrderReference
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.OrderReference.Field); }
            set { this[ShopOrderInvoiceFields.OrderReference.Field] = value; }
        }

        /// <summary>
        /// Nothing in this class sets or refreshes DateCreated or DateModified when other
        /// properties change.
        /// </summary>
        public DateTime? DateCreated
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceFields.DateCreated.Field); }
            set { this[ShopOrderInvoiceFields.DateCreated.Field] = value; }
        }

        public DateTime? DateModified
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceFields.DateModified.Field); }
            set { this[ShopOrderInvoiceFields.DateModified.Field] = value; }
        }

        public uint? CreditNota
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.CreditNota.Field); }
            set { this[ShopOrderInvoiceFields.CreditNota.Field] = value; }
        }

        /// <summary>
        /// InvoiceDate, InvoiceDueDate and InvoicePaidDate are independent; no ordering between
        /// them is checked here, such as the due date falling after the invoice date.
        /// </summary>
        public DateTime? InvoiceDate
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceFields.InvoiceDate.Field); }
            set { this[ShopOrderInvoiceFields.InvoiceDate.Field] = value; }
        }

        public DateTime? InvoiceDueDate
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceFields.InvoiceDueDate.Field); }
            set { this[ShopOrderInvoiceFields.InvoiceDueDate.Field] = value; }
        }

        public DateTime? InvoicePaidDate
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceFields.InvoicePaidDate.Field); }
            set { this[ShopOrderInvoiceFields.InvoicePaidDate.Field] = value; }
        }

        /// <summary>
        /// The percentage and the three totals below are not derived from each other here: with
        /// TotalExcl 100 and TotalTax 21, TotalIncl is not set to 121 unless that value is
        /// assigned.
        /// </summary>
        public double? VatPercentage
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceFields.VatPercentage.Field); }
            set { this[ShopOrderInvoiceFields.VatPercentage.Field] = value; }
        }

        public double? TotalIncl
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceFields.TotalIncl.Field); }
            set { this[ShopOrderInvoiceFields.TotalIncl.Field] = value; }
        }

        public double? TotalTax
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceFields.TotalTax.Field); }
            set { this[ShopOrderInvoiceFields.TotalTax.Field] = value; }
        }

        public double? TotalExcl
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceFields.TotalExcl.Field); }
            set { this[ShopOrderInvoiceFields.TotalExcl.Field] = value; }
        }

        /// <summary>
        /// Numeric company key kept next to the Company and CompanyChamberOfCommerceNumber text;
        /// changing the key does not refresh those values.
        /// </summary>
        public uint? FkCompany
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.FkCompany.Field); }
            set { this[ShopOrderInvoiceFields.FkCompany.Field] = value; }
        }

        public string Company
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.Company.Field); }
            set { this[ShopOrderInvoiceFields.Company.Field] = value; }
        }

        public string CompanyChamberOfCommerceNumber
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.CompanyChamberOfCommerceNumber.Field); }
            set { this[ShopOrderInvoiceFields.CompanyChamberOfCommerceNumber.Field] = value; }
        }

        /// <summary>
        /// Same pattern for the recipient: the key and the Recipient, address, zip code and city
        /// text are separate columns that the caller must keep in step.
        /// </summary>
        public uint? FkRecipient
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.FkRecipient.Field); }
            set { this[ShopOrderInvoiceFields.FkRecipient.Field] = value; }
        }

        public string Recipient
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.Recipient.Field); }
            set { this[ShopOrderInvoiceFields.Recipient.Field] = value; }
        }

        public string Address1
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.Address1.Field); }
            set { this[ShopOrderInvoiceFields.Address1.Field] = value; }
        }

        public string Address2
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.Address2.Field); }
            set { this[ShopOrderInvoiceFields.Address2.Field] = value; }
        }

        public string ZipCode
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.ZipCode.Field); }
            set { this[ShopOrderInvoiceFields.ZipCode.Field] = value; }
        }

        public string City
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.City.Field); }
            set { this[ShopOrderInvoiceFields.City.Field] = value; }
        }

        public uint? FkIso3166
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.FkIso3166.Field); }
            set { this[ShopOrderInvoiceFields.FkIso3166.Field] = value; }
        }

        public uint? CustomerNumber
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceFields.CustomerNumber.Field); }
            set { this[ShopOrderInvoiceFields.CustomerNumber.Field] = value; }
        }

        public string TaxNumber
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.TaxNumber.Field); }
            set { this[ShopOrderInvoiceFields.TaxNumber.Field] = value; }
        }

        /// <summary>
        /// Nullable Boolean, so it has three states, and readers must treat null apart from false;
        /// NotifyOnPaid below works the same way.
        /// </summary>
        public Boolean? VatDeferred
        {
            get { return this.GetValue<Boolean?>(ShopOrderInvoiceFields.VatDeferred.Field); }
            set { this[ShopOrderInvoiceFields.VatDeferred.Field] = value; }
        }

        public string CompanyVatNumber
        {
            get { return this.GetValue<string>(ShopOrderInvoiceFields.CompanyVatNumber.Field); }
            set { this[ShopOrderInvoiceFields.CompanyVatNumber.Field] = value; }
        }

        /// <summary>
        /// Requested as a nullable ShopOrderInvoiceVatMethod, so null is a possible value distinct
        /// from every method value.
        /// </summary>
        public ShopOrderInvoiceVatMethod? VatMethod
        {
            get { return this.GetValue<ShopOrderInvoiceVatMethod?>(ShopOrderInvoiceFields.VatMethod.Field); }
            set { this[ShopOrderInvoiceFields.VatMethod.Field] = value; }
        }

        public Boolean? NotifyOnPaid
        {
            get { return this.GetValue<Boolean?>(ShopOrderInvoiceFields.NotifyOnPaid.Field); }
            set { this[ShopOrderInvoiceFields.NotifyOnPaid.Field] = value; }
        }
    }
}
