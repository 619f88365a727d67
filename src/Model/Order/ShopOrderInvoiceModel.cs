/*
 * Models one invoice line, holding its order within the invoice, description, quantity, prices,
 * tax rate and VAT amount. Validation requires a description, a quantity and a unit price. The
 * file also declares ShopOrderModel, which closes the generic order model over
 * ShopOrderDetailArticleModel.
 */
using Microsoft.AspNetCore.Mvc.TagHelpers;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Entities;
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Shop.Model.Order
{
    public class ShopOrderInvoiceModel
    {
        public ShopOrderInvoiceModel()
        {
        }
        
        [EntityProjector(true)]
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.Id)]
        public uint? Id { get; set; }

        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.FkShopOrderInvoice)]
        public uint? FkShopOrderInvoice { get; set; }

        /// <summary>
        /// Sorting is a signed int holding the line's position within its invoice.
        /// </summary>
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.Sorting)]
        public int? Sorting { get; set; }

        [Required]
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.Description)]
        public string Description { get; set; }

        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.DescriptionInfo)]
        public string DescriptionInfo { get; set; }

        /// <summary>
        /// Quantity is a double here, unlike the uint on order article lines, so a line can hold a
        /// fractional amount.
        /// </summary>
        [Required]
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.Quantity)]
        public double? Quantity { get; set; }

        [Required]
        [DataType(DataType.Currency)]
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.PricePerUnit)]
        public double? PricePerUnit { get; set; }

        /// <summary>
        /// PriceTotal is optional and is not derived from quantity and unit price here.
        /// </summary>
        [DataType(DataType.Currency)]
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.PriceTotal)]
        public double? PriceTotal { get; set; }

        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.TaxRate)]
        public TaxRate? TaxRate { get; set; }

        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.VatPercentage)]
        public double? VatPercentage { get; set; }
        [ShopOrderInvoiceLineField(ShopOrderInvoiceLineFieldIndex.VatValue)]
        public double? VatValue { get; set; }

        /// <summary>
        /// FkArticle and PerUnit carry no field attributes, unlike every other property in this
        /// class.
        /// </summary>
        public uint? FkArticle { get; set; }
        public bool? PerUnit { get; set; }

    }

    /// <summary>
    /// Fixes the generic order model's type argument to ShopOrderDetailArticleModel and adds no
    /// members.
    /// </summary>
    public class ShopOrderModel : ShopOrderModel<ShopOrderDetailArticleModel>
    {
        public ShopOrderModel()
        {
        }
    }
}
