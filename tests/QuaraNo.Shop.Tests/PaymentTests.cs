/*
 * Checks that payment activities are stored as activity stream rows under their own activity type
 * and can be read back. A PaymentRequestActivity is stored when it is disposed, as the empty using
 * blocks show, and Fetch reads it back by stream id for a new request. A PaymentDoneActivity is
 * saved explicitly, and that Fetch does not find it.
 */
using Newtonsoft.Json;
using QuaraNo.Cms.Account;
using QuaraNo.Cms.Entities;
using QuaraNo.Orm.Entities;
using QuaraNo.Shop.Payments;

namespace QuaraNo.Shop.Tests;

public class PaymentTests
{
    /// <summary>
    /// Test values for the request; the tests compare its JSON form after a round trip.
    /// </summary>
    private static PaymentRequestActivity NewRequest() => new()
    {
        Price = 12.50m, Description = "Order 7", FkOrder = 7, Testmode = true, PaymentUrl = "https://pay.example/tr_1", MolliePaymentId = "tr_1",
    };

    private static PaymentRequestActivity Fetch(ShopTestHost host, EntityHelper entityHelper, uint id) =>
        PaymentRequestActivity.Fetch(host.NewRequest(), host.Get<CmsAccountHelper>(), entityHelper, id);

    /// <summary>The label of the activity type that stream row <paramref name="id"/> is stored under.</summary>
    private static string TypeOf(EntityHelper entityHelper, uint id) => entityHelper.FetchEntity<ActivityEntity>(
        ActivityFields.Id == entityHelper.FetchEntity<ActivityStreamEntity>(ActivityStreamFields.Id == id).FkActivity).Label;

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PaymentRequestInAUsingBlockIsStoredAndFetchedBackWithItsAccount(bool withAccount)
    {
        using var host = new ShopTestHost();
        var request = NewRequest();
        if (withAccount)
            request.Account = ShopTestHost.Save(new AccountEntity { Name = "Ann" });
        // The empty block only disposes the request, and that is what stores it and gives it its
        // Id.
        using (request)
        {
        }

        using var entityHelper = EntityHelper.Create();
        var fetched = Fetch(host, entityHelper, request.Id.Value);

        Assert.Equal("PaymentRequest", TypeOf(entityHelper, request.Id.Value));
        // Equal JSON means every serialized value came back unchanged, the Id included.
        Assert.Equal(JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(fetched));
        // The fetch restores the account, or leaves it null when none was set.
        Assert.Equal(withAccount ? "Ann" : null, fetched.Account?.Name);
    }

    [Fact]
    public void PaymentDoneIsStoredUnderItsOwnTypeAndIsNoPaymentRequest()
    {
        using var host = new ShopTestHost();
        var done = new PaymentDoneActivity
        {
            FkOrder = 7, DatePaymentDone = new DateTime(2024, 5, 1, 10, 0, 0), Description = "Order 7", Amount = 12.50m,
            BankAccount = "NL01BANK0123456789", BankBic = "BANKNL2A", BankName = "Bank", ConsumerAccount = "NL02BANK9876543210",
            ConsumerBic = "BANKNL2B", ConsumerName = "Bob", TransferReference = "ref-7",
        };
        using var entityHelper = EntityHelper.Create();

        Assert.True(done.Save(entityHelper));

        var row = entityHelper.FetchEntity<ActivityStreamEntity>(ActivityStreamFields.Id == done.Id.Value);
        Assert.Equal("PaymentDone", TypeOf(entityHelper, done.Id.Value));
        // The stream row holds the activity as its JSON.
        Assert.Equal(JsonConvert.SerializeObject(done), row.ObjData);
        // Fetching it as a payment request gives null, because its activity type differs.
        Assert.Null(Fetch(host, entityHelper, done.Id.Value));
    }

    [Fact]
    public void FetchedPaymentRequestDisposedAgainUpdatesItsRow()
    {
        using var host = new ShopTestHost();
        using (NewRequest())
        {
        }
        using var entityHelper = EntityHelper.Create();
        // The first request stored in a fresh database gets stream id 1.
        var fetched = Fetch(host, entityHelper, 1);

        // Disposing a fetched request writes its changes to the same row, not to a new one.
        using (fetched)
        {
            fetched.PaymentUrl = "https://pay.example/tr_2";
        }

        Assert.Equal(1u, fetched.Id);
        // Id != 0 matches all stream rows, so there is still exactly one.
        Assert.Single(entityHelper.FetchCollection<ActivityStreamEntity>(ActivityStreamFields.Id != 0));
        Assert.Equal("https://pay.example/tr_2", Fetch(host, entityHelper, 1).PaymentUrl);
    }
}
