/*
 * Lets a model property refer to an invoice line column by ShopOrderInvoiceLineFieldIndex, an enum
 * value that an attribute argument can hold. The Field switch maps that value to the
 * ShopOrderInvoiceLineFields member of the same name.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several invoice line fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopOrderInvoiceLineFieldAttribute : EntityFieldReferenceAttribute
{
    /// <summary>
    /// The setter is public, so the column can also be set by a named argument, and Field follows
    /// it on the next read.
    /// </summary>
    public ShopOrderInvoiceLineFieldIndex FieldIndex { get; set; }

    public ShopOrderInvoiceLineFieldAttribute(ShopOrderInvoiceLineFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                // Besides the amounts, an invoice line has Sorting, GroupKey and Metadata columns,
                // and both TaxRate and VatPercentage. Each name is passed through unchanged,
                // DateModfied included.
                case ShopOrderInvoiceLineFieldIndex.Id: return ShopOrderInvoiceLineFields.Id;
                case ShopOrderInvoiceLineFieldIndex.FkShopOrderInvoice: return ShopOrderInvoiceLineFields.FkShopOrderInvoice;
                case ShopOrderInvoiceLineFieldIndex.Sorting: return ShopOrderInvoiceLineFields.Sorting;
                case ShopOrderInvoiceLineFieldIndex.Description: return ShopOrderInvoiceLineFields.Description;
                case ShopOrderInvoiceLineFieldIndex.DescriptionInfo: return ShopOrderInvoiceLineFields.DescriptionInfo;
                case ShopOrderInvoiceLineFieldIndex.Quantity: return ShopOrderInvoiceLineFields.Quantity;
                case ShopOrderInvoiceLineFieldIndex.PricePerUnit: return ShopOrderInvoiceLineFields.PricePerUnit;
                case ShopOrderInvoiceLineFieldIndex.PriceTotal: return ShopOrderInvoiceLineFields.PriceTotal;
                case ShopOrderInvoiceLineFieldIndex.TaxRate: return ShopOrderInvoiceLineFields.TaxRate;
                case ShopOrderInvoiceLineFieldIndex.VatPercentage: return ShopOrderInvoiceLineFields.VatPercentage;
                case ShopOrderInvoiceLineFieldIndex.VatValue: return ShopOrderInvoiceLineFields.VatValue;
                case ShopOrderInvoiceLineFieldIndex.Metadata: return ShopOrderInvoiceLineFields.Metadata;
                case ShopOrderInvoiceLineFieldIndex.GroupKey: return ShopOrderInvoiceLineFields.GroupKey;
                case ShopOrderInvoiceLineFieldIndex.DateModfied: return ShopOrderInvoiceLineFields.DateModfied;
            }
            // Any FieldIndex without a case returns null here instead of throwing.
            return null;
        }
    }
}
