/*
 * Groups a VatPrices value with two VAT rates held as non-nullable floats that default to 0.
 */
using QuaraNo.Shop.Entities;
using System.ComponentModel.DataAnnotations;

namespace QuaraNo.Shop.Model
{
    public class VatModel
    {
        public VatPrices Prices { get; set; }

        public float VatHigh { get; set; }

        public float VatLow { get; set; }

    }
}
