/*
 * Lets a property be tagged with an invoice field by enum index, and resolves that index to the
 * matching descriptor in ShopOrderInvoiceFields. The constructor only stores the index. The
 * overridden Field getter maps it through a switch each time it is read, so the attribute holds no
 * descriptor of its own. Because AllowMultiple is true, one property can carry several of these
 * attributes, each naming a different invoice field.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ShopOrderInvoiceFieldAttribute : EntityFieldReferenceAttribute
    {
        /// <summary>
        /// The public setter lets the index also be given as a named argument in the attribute
        /// usage, or changed later; Field always maps whatever value is current.
        /// </summary>
        public ShopOrderInvoiceFieldIndex FieldIndex { get; set; }

        /// <summary>
        /// No check happens here, so any enum value is accepted, including one the switch below has
        /// no case for.
        /// </summary>
        public ShopOrderInvoiceFieldAttribute(ShopOrderInvoiceFieldIndex field)
        {
            this.FieldIndex = field;
        }

        /// <summary>
        /// Returns the ShopOrderInvoiceFields member itself, whereas the entity class passes that
        /// member's .Field to GetValue and the indexer.
        /// </summary>
        public override iEntityField Field
        {
            get
            {
                // Each index matches at most one case, so case order has no effect; for example,
                // FieldIndex TotalTax yields ShopOrderInvoiceFields.TotalTax.
                switch (this.FieldIndex) 
                {
                    case ShopOrderInvoiceFieldIndex.Id : return ShopOrderInvoiceFields.Id;
                    case ShopOrderInvoiceFieldIndex.InvoiceNumber : return ShopOrderInvoiceFields.InvoiceNumber;
                    case ShopOrderInvoiceFieldIndex.InvoiceID : return ShopOrderInvoiceFields.InvoiceID;
                    case ShopOrderInvoiceFieldIndex.OrderReference : return ShopOrderInvoiceFields.OrderReference;
                    case ShopOrderInvoiceFieldIndex.DateCreated : return ShopOrderInvoiceFields.DateCreated;
                    case ShopOrderInvoiceFieldIndex.DateModified : return ShopOrderInvoiceFields.DateModified;
                    case ShopOrderInvoiceFieldIndex.CreditNota : return ShopOrderInvoiceFields.CreditNota;
                    case ShopOrderInvoiceFieldIndex.InvoiceDueDate : return ShopOrderInvoiceFields.InvoiceDueDate;
                    case ShopOrderInvoiceFieldIndex.InvoiceDate : return ShopOrderInvoiceFields.InvoiceDate;
                    case ShopOrderInvoiceFieldIndex.InvoicePaidDate : return ShopOrderInvoiceFields.InvoicePaidDate;
                    case ShopOrderInvoiceFieldIndex.VatPercentage : return ShopOrderInvoiceFields.VatPercentage;
                    case ShopOrderInvoiceFieldIndex.TotalExcl : return ShopOrderInvoiceFields.TotalExcl;
                    case ShopOrderInvoiceFieldIndex.TotalTax : return ShopOrderInvoiceFields.TotalTax;
                    case ShopOrderInvoiceFieldIndex.TotalIncl : return ShopOrderInvoiceFields.TotalIncl;
                    case ShopOrderInvoiceFieldIndex.FkCompany : return ShopOrderInvoiceFields.FkCompany;
                    case ShopOrderInvoiceFieldIndex.Company : return ShopOrderInvoiceFields.Company;
                    case ShopOrderInvoiceFieldIndex.CompanyChamberOfCommerceNumber : return ShopOrderInvoiceFields.CompanyChamberOfCommerceNumber;
                    case ShopOrderInvoiceFieldIndex.FkRecipient : return ShopOrderInvoiceFields.FkRecipient;
                    case ShopOrderInvoiceFieldIndex.Recipient : return ShopOrderInvoiceFields.Recipient;
                    case ShopOrderInvoiceFieldIndex.Address1 : return ShopOrderInvoiceFields.Address1;
                    case ShopOrderInvoiceFieldIndex.Address2 : return ShopOrderInvoiceFields.Address2;
                    case ShopOrderInvoiceFieldIndex.ZipCode : return ShopOrderInvoiceFields.ZipCode;
                    case ShopOrderInvoiceFieldIndex.City : return ShopOrderInvoiceFields.City;
                    case ShopOrderInvoiceFieldIndex.FkIso3166 : return ShopOrderInvoiceFields.FkIso3166;
                    case ShopOrderInvoiceFieldIndex.CustomerNumber : return ShopOrderInvoiceFields.CustomerNumber;
                    case ShopOrderInvoiceFieldIndex.TaxNumber : return ShopOrderInvoiceFields.TaxNumber;
                    case ShopOrderInvoiceFieldIndex.VatDeferred : return ShopOrderInvoiceFields.VatDeferred;
                    case ShopOrderInvoiceFieldIndex.CompanyVatNumber : return ShopOrderInvoiceFields.CompanyVatNumber;
                    case ShopOrderInvoiceFieldIndex.VatMethod : return ShopOrderInvoiceFields.VatMethod;
                    case ShopOrderInvoiceFieldIndex.NotifyOnPaid : return ShopOrderInvoiceFields.NotifyOnPaid;
                    // An index without a case, such as an enum member added without a matching
                    // case here, makes Field return null instead of throwing, so callers must be
                    // ready for no descriptor.
                    default : return null;
                }
            }
        }

    }
}
