using System;
using Newtonsoft.Json;
using QuaraNo.Cms.Activities;
using QuaraNo.Orm.Entities;
using QuaraNo.Cms;
using QuaraNo.Cms.Account;
using QuaraNo.Shop.Payments;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm;

namespace QuaraNo.Shop.Payments
{
    /// <summary>
    /// Activity for a payment request.
    /// </summary>
    [ActivityLabel("PaymentRequest")]
    public class PaymentRequestActivity : ActivityBase<PaymentRequestActivity>, IDisposable
    {
        /// <summary>
        /// Gets or sets the price
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the order id
        /// </summary>
        public uint? FkOrder { get; set; }

        /// <summary>
        /// Gets or sets if payment is in testmode or not.
        /// </summary>
        public bool? Testmode { get; set; }

        /// <summary>
        /// Gets or sets the url of the payment gateway to forward the user to.
        /// </summary>
        public string PaymentUrl { get; set; }

        /// <summary>
        /// Gets or sets the Mollie payment ID.
        /// </summary>
        public string MolliePaymentId { get; set; }

        /// <summary>
        /// Saves the possible changes of this activity.
        /// </summary>
        public void Dispose()
        {
            // Disposing always writes the activity to storage with its own helper, so a using
            // block around a change commits it, even when nothing changed.
            using (EntityHelper entityHelper = EntityHelper.Create())
            {
                this.Save(entityHelper, null);
            }
        }

        /// <summary>
        /// Fetches the raw activity.
        /// </summary>
        public static new PaymentRequestActivity Fetch(
            CmsRequestContext requestContext,
            CmsAccountHelper accountHelper,
            EntityHelper entityHelper,
            uint id)
        {
            var activityService = requestContext.GetService<ICmsActivitiesService>();
            // GetOrCreateActivity can create the activity type row, so a fetch may write even when
            // no stream entry is found.
            ActivityEntity baseActivity = activityService.GetOrCreateActivity<PaymentRequestActivity>(entityHelper);
            if (baseActivity.Exists() == false)
            {
                throw new Exception("Activity not found");
            }
            // Matching the activity id as well keeps an id that belongs to another activity type
            // from being read as a payment request.
            ActivityStreamEntity activityStreamEntity = entityHelper.FetchEntity<ActivityStreamEntity>(ActivityStreamFields.Id == id
                & ActivityStreamFields.FkActivity == baseActivity.Id);
            if (activityStreamEntity.Exists())
            {
                // Properties come from the stored JSON; the entity is attached afterwards so that
                // a later Save updates this row instead of adding a new one.
                var activity = JsonConvert.DeserializeObject<PaymentRequestActivity>(activityStreamEntity.ObjData);
                activity.SetEntity(activityStreamEntity);
                if (activityStreamEntity.FkAccount.HasValue)
                {
                    // The account is loaded only when the stream row has one; otherwise Account is
                    // left as the JSON set it.
                    activity.Account = accountHelper.GetAccount(entityHelper, new AccountEntity { Id = activityStreamEntity.FkAccount.Value });
                }
                return activity;
            }
            // A missing stream entry returns null, while a missing activity type throws.
            return null;
        }
    }
}
