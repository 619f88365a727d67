/*
 * Represents one invoice line as an ORM entity bound to ShopOrderInvoiceLineFields.Table. Each
 * property reads through GetValue<T> and writes through the EntityBase indexer, using a descriptor
 * from ShopOrderInvoiceLineFields. FkShopOrderInvoice and Sorting are plain nullable numbers, and
 * nothing here links a line to an invoice record or keeps line order unique.
 */
using System;
using System.Data;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Entities
{
    public class ShopOrderInvoiceLineEntity : EntityBase
    {
        public ShopOrderInvoiceLineEntity()
            : base(ShopOrderInvoiceLineFields.Table)
        {
        }

        /// <summary>
        /// Requested as a plain uint, so unlike the other value-typed properties here it has no
        /// null state.
        /// </summary>
        public uint Id
        {
            get { return this.GetValue<uint>(ShopOrderInvoiceLineFields.Id.Field); }
            set { this[ShopOrderInvoiceLineFields.Id.Field] = value; }
        }

        public uint? FkShopOrderInvoice
        {
            get { return this.GetValue<uint?>(ShopOrderInvoiceLineFields.FkShopOrderInvoice.Field); }
            set { this[ShopOrderInvoiceLineFields.FkShopOrderInvoice.Field] = value; }
        }

        public int? Sorting
        {
            get { return this.GetValue<int?>(ShopOrderInvoiceLineFields.Sorting.Field); }
            set { this[ShopOrderInvoiceLineFields.Sorting.Field] = value; }
        }

        public string Description
        {
            get { return this.GetValue<string>(ShopOrderInvoiceLineFields.Description.Field); }
            set { this[ShopOrderInvoiceLineFields.Description.Field] = value; }
        }

        public string DescriptionInfo
        {
            get { return this.GetValue<string>(ShopOrderInvoiceLineFields.DescriptionInfo.Field); }
            set { this[ShopOrderInvoiceLineFields.DescriptionInfo.Field] = value; }
        }

        public double? Quantity
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceLineFields.Quantity.Field); }
            set { this[ShopOrderInvoiceLineFields.Quantity.Field] = value; }
        }

        public double? PricePerUnit
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceLineFields.PricePerUnit.Field); }
            set { this[ShopOrderInvoiceLineFields.PricePerUnit.Field] = value; }
        }

        /// <summary>
        /// Stored on its own; nothing here multiplies Quantity by PricePerUnit, so Quantity 3 and
        /// PricePerUnit 2.50 leave PriceTotal as it was until 7.50 or another value is assigned.
        /// </summary>
        public double? PriceTotal
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceLineFields.PriceTotal.Field); }
            set { this[ShopOrderInvoiceLineFields.PriceTotal.Field] = value; }
        }

        /// <summary>
        /// Kept next to VatPercentage and VatValue as separate columns; none of the three is
        /// derived from another in this class.
        /// </summary>
        public TaxRate? TaxRate
        {
            get { return this.GetValue<TaxRate?>(ShopOrderInvoiceLineFields.TaxRate.Field); }
            set { this[ShopOrderInvoiceLineFields.TaxRate.Field] = value; }
        }

        public double? VatPercentage
        {
            get { return this.GetValue<float?>(ShopOrderInvoiceLineFields.VatPercentage.Field); }
            set { this[ShopOrderInvoiceLineFields.VatPercentage.Field] = value; }
        }

        public double? VatValue
        {
            get { return this.GetValue<double?>(ShopOrderInvoiceLineFields.VatValue.Field); }
            set { this[ShopOrderInvoiceLineFields.VatValue.Field] = value; }
        }

        /// <summary>
        /// Virtual, as is GroupKey, so a subclass can replace how the value is read or written;
        /// this implementation stores it like the other string fields.
        /// </summary>
        public virtual string Metadata
        {
            get { return this.GetValue<string>(ShopOrderInvoiceLineFields.Metadata.Field); }
            set { this[ShopOrderInvoiceLineFields.Metadata.Field] = value; }
        }

        public virtual string GroupKey
        {
            get { return this.GetValue<string>(ShopOrderInvoiceLineFields.GroupKey.Field); }
            set { this[ShopOrderInvoiceLineFields.GroupKey.Field] = value; }
        }

        public DateTime? DateModfied
        {
            get { return this.GetValue<DateTime?>(ShopOrderInvoiceLineFields.DateModfied.Field); }
            set { this[ShopOrderInvoiceLineFields.DateModfied.Field] = value; }
        }
    }
}
