/*
 * Lets a model property name a VAT table column by enum value, as in
 * [ShopVatField(ShopVatFieldIndex.VatPercentage)]; the Field getter maps each of the six enum
 * cases to the static field of ShopVatFields with the same name.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// AllowMultiple lets one property name several VAT fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class ShopVatFieldAttribute : EntityFieldReferenceAttribute
{
    public ShopVatFieldIndex FieldIndex { get; set; }

    public ShopVatFieldAttribute(ShopVatFieldIndex field) => FieldIndex = field;

    public override iEntityField Field
    {
        get
        {
            switch (FieldIndex)
            {
                case ShopVatFieldIndex.Id: return ShopVatFields.Id;
                case ShopVatFieldIndex.Vat: return ShopVatFields.Vat;
                case ShopVatFieldIndex.VatPercentage: return ShopVatFields.VatPercentage;
                case ShopVatFieldIndex.DateStart: return ShopVatFields.DateStart;
                case ShopVatFieldIndex.DateEnd: return ShopVatFields.DateEnd;
                case ShopVatFieldIndex.DateModified: return ShopVatFields.DateModified;
            }
            // Any other enum value falls through to null, which callers receive in place of a
            // field.
            return null;
        }
    }
}
