/*
 * Models an invoice header: recipient, company and address data, dates, totals, the linked order
 * ids and the invoice lines. Two values are derived rather than stored. OrderNumber is built from
 * the order prefix, the year of the order creation date and the lowest linked order id. State
 * classifies the invoice from its identifiers, paid date, credit reference and due date.
 * Attributes map most properties to fields across the invoice, order, shop and payment sources.
 */
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using QuaraNo.Shop.Model.Order;
using QuaraNo.Common.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuaraNo.Shop.Model
{
    public class ShopInvoiceDetailsModel
    {
        /// <summary>
        /// Values returned by the State property.
        /// </summary>
        public enum ShopInvoiceState
        {
            Pending,
            Open,
            Paid,
            Credited,
            Overdue
        }

        [EntityProjector(true)]
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.Id)]
        public virtual uint? Id { get; set; }

        [ShopField(ShopFieldIndex.OrderPrefix)]
        public string OrderPrefix { get; set; }
        /// <summary>
        /// Returns null when FkShopOrders is null or empty.
        /// </summary>
        public virtual string OrderNumber
        {
            get
            {
                // Sorts the ids and casts them to uint? so that FirstOrDefault yields null instead
                // of 0 for an empty list. A real order id of 0 is therefore still told apart from
                // no orders.
                var firstOrder = FkShopOrders?.OrderBy(i => i).Cast<uint?>().FirstOrDefault();
                if (!firstOrder.HasValue)
                    return null;

                // D4 pads the id to at least four digits: prefix "SO" with lowest id 7 gives "SO",
                // the year, then ".0007". An id of 12345 is written in full, and a null prefix
                // adds nothing.
                return $"{OrderPrefix}{ShopOrderDateCreated.Year()}.{firstOrder.Value:D4}";
            }
        }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.InvoiceID)]
        virtual public string InvoiceID { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.InvoiceNumber)]
        virtual public uint? InvoiceNumber { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.VatDeferred)]
        virtual public bool? VatDeferred { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.NotifyOnPaid)]
        virtual public bool? NotifyOnPaid { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.FkCompany)]
        virtual public uint? FkCompany { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.Company)]
        virtual public string Company { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.CompanyChamberOfCommerceNumber)]
        virtual public string CompanyChamberOfCommerceNumber { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.CompanyVatNumber)]
        virtual public string CompanyVatNumber { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.FkRecipient)]
        virtual public uint? FkRecipient { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.Recipient)]
        virtual public string Recipient { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.Address1)]
        virtual public string Address1 { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.Address2)]
        virtual public string Address2 { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.ZipCode)]
        virtual public string ZipCode { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.City)]
        virtual public string City { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.FkIso3166)]
        virtual public uint? FkIso3166 { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.CustomerNumber)]
        virtual public uint? CustomerNumber { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.TaxNumber)]
        virtual public string TaxNumber { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.OrderReference)]
        virtual public string OrderReference { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.DateCreated)]
        virtual public DateTime? DateCreated { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.DateModified)]
        virtual public DateTime? DateModified { get; set; }
        /// <summary>
        /// Read by State; a value here marks the invoice as credited only when a paid date is also
        /// set.
        /// </summary>
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.CreditNota)]
        virtual public uint? CreditNota { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.InvoiceDate)]
        virtual public DateTime? InvoiceDate { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.InvoiceDueDate)]
        virtual public DateTime? InvoiceDueDate { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.InvoicePaidDate)]
        virtual public DateTime? InvoicePaidDate { get; set; }

        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.VatPercentage)]
        virtual public float? VatPercentage { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.TotalIncl)]
        virtual public double? TotalIncl { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.TotalTax)]
        virtual public double? TotalTax { get; set; }
        [ShopOrderInvoiceField(ShopOrderInvoiceFieldIndex.TotalExcl)]
        virtual public double? TotalExcl { get; set; }

        /// <summary>
        /// Ids of the orders this invoice covers; OrderNumber uses the smallest one.
        /// </summary>
        [ShopOrderField(ShopOrderFieldIndex.Id)]
        public virtual List<uint> FkShopOrders { get; set; }

        /// <summary>
        /// Creation date of the order, used for the year part of OrderNumber.
        /// </summary>
        [ShopOrderField(ShopOrderFieldIndex.DateCreated)]
        public virtual DateTime? ShopOrderDateCreated { get; set; }

        /// <summary>
        /// The invoice lines, each of type ShopOrderInvoiceModel.
        /// </summary>
        [EntityProjector]
        public virtual List<ShopOrderInvoiceModel> Lines { get; set; }
        /// <summary>
        /// Addresses taken from the order's invoice email field.
        /// </summary>
        [ShopOrderField(ShopOrderFieldIndex.EmailInvoice)]
        public virtual List<string> ShopOrderInvoiceEmailAddresses { get; set; }

        /// <summary>
        /// The checks run in priority order, and the first match wins. An invoice with neither an
        /// InvoiceID nor an InvoiceNumber is Open. An identified invoice is then Credited (paid
        /// date and credit reference), Paid, Overdue or Pending. Overdue compares against the local
        /// current time, so the result can change over time with no change to the data.
        /// </summary>
        public virtual ShopInvoiceState State
        {
            get
            {
                // An empty InvoiceID counts as absent, the same as null.
                if (!string.IsNullOrEmpty(InvoiceID) || InvoiceNumber.HasValue)
                {
                    // Both conditions must hold. A credit reference without a paid date falls
                    // through to the Overdue or Pending checks.
                    if (InvoicePaidDate.HasValue)
                        if (CreditNota.HasValue)
                            return ShopInvoiceState.Credited;//credited

                    // Paid takes precedence over Overdue, so a past due date does not matter once
                    // a paid date is set.
                    if (InvoicePaidDate.HasValue)
                        return ShopInvoiceState.Paid;//paid

                    // The HasValue check means an invoice with no due date is Pending, never
                    // Overdue.
                    if (InvoiceDueDate.HasValue && InvoiceDueDate < DateTime.Now)
                        return ShopInvoiceState.Overdue;//overdue

                    return ShopInvoiceState.Pending;//pending
                }

                return ShopInvoiceState.Open;//open
            }

        }

        /// <summary>
        /// Mapped through the payment-invoice link field.
        /// </summary>
        [ShopOrderPaymentsInvoiceField(ShopOrderPaymentsInvoiceFieldIndex.FkShopOrderPayment)]
        public virtual uint? FkOrderPaymentInvoice { get; set; }
    }
}
