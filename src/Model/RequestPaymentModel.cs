using System.ComponentModel.DataAnnotations;
using QuaraNo.Shop.Resources;

namespace QuaraNo.Shop.Model
{
    /// <summary>
    /// Request a payment URL.
    /// </summary>
    public class RequestPaymentModel
    {
        /// <summary>
        /// Gets or set if the user is agreeing to the terms of the shop.
        /// </summary>
        [Required(ErrorMessage = "U dient akkoord te gaan met onze algemene voorwaarden.")]
        public bool? AgreeTerms { get; set; }

        /// <summary>
        /// Gets or sets the test mode, override test mode when allowed.
        /// </summary>
        public bool? TestMode { get; set; }
    }
}
