/*
 * Tests that a paid purchase becomes a pending item delivery for the buyer, delivered once, and
 * that an unpaid purchase or an unknown transaction yields nothing. Deliver drains whatever is
 * pending, so each test calls it first to start from an empty queue.
 */
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unityPlugin;
using Xunit;

namespace HSP.Tests
{
    public class ItemDeliveryTests
    {
        /// <summary>Requests a delivery and finishes it with all its items; gives the items.</summary>
        static List<HSPItemDelivery.HSPItemInfo> Deliver()
        {
            HSPItemDelivery.RequestItemDelivery(Sdk.Callback<HSPItemDelivery.HSPRequestItemDeliveryCB>(out Answer delivery));
            Assert.True(delivery.Result.IsSuccess());
            // The second argument is the delivery's transaction number and the third its items;
            // finishing passes back every item's sequence.
            List<HSPItemDelivery.HSPItemInfo> items = delivery.Arg<List<HSPItemDelivery.HSPItemInfo>>(2);
            Assert.True(HSPItemDelivery.FinishItemDelivery(delivery.Arg<long>(1), items.Select(i => i.GetItemSequence()).ToList()));
            return items;
        }

        [Fact]
        public void WithTheSwitchAPurchaseIsDeliveredToItsReceiverOnce()
        {
            long me = Sdk.Start().GetMemberNo();
            Deliver();
            // The switch is reset in finally so a failed assertion can't leave later tests with
            // paid purchases.
            HSPUnityPluginActivity.PaymentPaid = true;
            try
            {
                HSPPayment.Purchase("delivery.sword", Sdk.Callback<HSPPayment.HSPPurchaseCB>(out Answer own));
                HSPPayment.Purchase("delivery.shield", me + 1, Sdk.Callback<HSPPayment.HSPPurchaseCB>(out Answer gift));
                Assert.True(own.Result.IsSuccess());
                Assert.True(gift.Result.IsSuccess());
            }
            finally
            {
                HSPUnityPluginActivity.PaymentPaid = false;
            }

            // The gift bought for me + 1 doesn't reach this member, so only the sword arrives, and
            // the next Deliver finds it already finished.
            HSPItemDelivery.HSPItemInfo item = Assert.Single(Deliver());
            Assert.Equal("delivery.sword", item.GetItemId());
            Assert.Equal(1, item.GetQuantity());
            Assert.Equal(me, item.GetSentMemberNo());
            Assert.Empty(Deliver());
        }

        [Fact]
        public void AnUnpaidPurchaseDeliversNothingAndAnUnknownTransactionIsNotFinished()
        {
            Sdk.Start();
            Deliver();
            HSPPayment.Purchase("delivery.unpaid", Sdk.Callback<HSPPayment.HSPPurchaseCB>(out _));

            Assert.Empty(Deliver());
            Assert.False(HSPItemDelivery.FinishItemDelivery(-1, new List<long> { 1 }));
        }
    }
}
