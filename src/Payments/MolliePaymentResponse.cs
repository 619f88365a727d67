using System;

namespace QuaraNo.Shop.Payments
{
    /// <summary>
    /// Response of Mollie
    /// </summary>
    public class MolliePaymentResponse
    {
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the date of the payment
        /// </summary>
        public DateTime? PaidAt { get; set; }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the amount of this payment
        /// </summary>
        public string Amount { get; set; }
    }
}
