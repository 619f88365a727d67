using System;
using QuaraNo.Cms.Activities;
using QuaraNo.Orm.Entities;

namespace QuaraNo.Shop.Payments
{
    /// <summary>
    /// Payment done activity.
    /// </summary>
    [ActivityLabel("PaymentDone")]
    public class PaymentDoneActivity : ActivityBase<PaymentDoneActivity>
    {
        /// <summary>
        /// Gets or sets the FkOrder
        /// </summary>
        public uint? FkOrder { get; set; }

        /// <summary>
        /// Gets or sets the date the payment was done.
        /// </summary>
        public DateTime? DatePaymentDone { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the amount
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Gets or sets the bank account
        /// </summary>
        public string BankAccount { get; set; }

        /// <summary>
        /// Gets or sets the bank bic
        /// </summary>
        public string BankBic { get; set; }

        /// <summary>
        /// Gets or sets the bank name
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the account
        /// </summary>
        public string ConsumerAccount { get; set; }

        /// <summary>
        /// Gets or sets the bic
        /// </summary>
        public string ConsumerBic { get; set; }

        /// <summary>
        /// Gets or sets the consumer name
        /// </summary>
        public string ConsumerName { get; set; }

        /// <summary>
        /// Gets or sets the transfer reference
        /// </summary>
        public string TransferReference { get; set; }

        /// <summary>
        /// Gets or sets the exception
        /// </summary>
        public string Exception { get; set; }

        /// <summary>
        /// Saves the possible changes of this activity.
        /// </summary>
        public bool Save(EntityHelper entityHelper)
        {
            // No request context is passed, so this save cannot use anything from the current
            // request.
            return base.Save(entityHelper, null);
        }
    }
}
