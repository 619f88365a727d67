/*
 * Wraps one row of the VAT table: each property reads its column through GetValue with the field
 * taken from ShopVatFields and writes it through the entity indexer, so the base entity holds the
 * values keyed by column. The constructor passes ShopVatFields.Table, binding the row to that
 * table before any property is used.
 */
using System;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities;

/// <summary>
/// A VAT percentage for one rate, valid from DateStart until DateEnd (open when null).
/// </summary>
public class ShopVatEntity : EntityBase
{
    public ShopVatEntity() : base(ShopVatFields.Table) { }

    public uint Id
    {
        get { return GetValue<uint>(ShopVatFields.Id.Field); }
        set { this[ShopVatFields.Id.Field] = value; }
    }

    public TaxRate? Vat
    {
        get { return GetValue<TaxRate?>(ShopVatFields.Vat.Field); }
        set { this[ShopVatFields.Vat.Field] = value; }
    }

    public float? VatPercentage
    {
        get { return GetValue<float?>(ShopVatFields.VatPercentage.Field); }
        set { this[ShopVatFields.VatPercentage.Field] = value; }
    }

    public DateTime? DateStart
    {
        get { return GetValue<DateTime?>(ShopVatFields.DateStart.Field); }
        set { this[ShopVatFields.DateStart.Field] = value; }
    }

    public DateTime? DateEnd
    {
        get { return GetValue<DateTime?>(ShopVatFields.DateEnd.Field); }
        set { this[ShopVatFields.DateEnd.Field] = value; }
    }

    public DateTime? DateModified
    {
        get { return GetValue<DateTime?>(ShopVatFields.DateModified.Field); }
        set { this[ShopVatFields.DateModified.Field] = value; }
    }
}
