/*
 * Lets a model property point at a column of shop_order_payments_invoice by enum value: the
 * constructor stores the value, and the Field getter maps it to the static field of
 * ShopOrderPaymentsInvoiceFields with the same name.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several payment link fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopOrderPaymentsInvoiceFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopOrderPaymentsInvoiceFieldIndex FieldIndex { get; set; }

    public ShopOrderPaymentsInvoiceFieldAttribute(ShopOrderPaymentsInvoiceFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopOrderPaymentsInvoiceFieldIndex.FkShopOrderPayment: return ShopOrderPaymentsInvoiceFields.FkShopOrderPayment;
                case ShopOrderPaymentsInvoiceFieldIndex.DateModified: return ShopOrderPaymentsInvoiceFields.DateModified;
            }
            // An enum value with no case above, such as a number cast to the enum, yields null
            // rather than throwing.
            return null;
        }
    }
}
