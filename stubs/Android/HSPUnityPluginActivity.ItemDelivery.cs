// Stand-in for the Java side (see HSPUnityPluginActivity.cs): item delivery. The items are the
// paid purchases (HSPUnityPluginActivity.Payment.cs) of the signed-in member not yet delivered;
// while billing answers unpaid there are none.
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The open transactions: number and the purchases they offered.</summary>
        static readonly Dictionary<long, List<PaymentPurchase>> itemDeliveryTransactions = new Dictionary<long, List<PaymentPurchase>>();
        static long itemDeliveryLastTransaction = 0;

        /// <summary>
        /// Answers result, transaction number, count, then per item: item id, item sequence,
        /// quantity, store id (none), sender member number; then the receipt (none).
        /// </summary>
        public static void hsp_itemDelivery_requestItemDelivery(int handlerNum)
        {
            List<PaymentPurchase> items = new List<PaymentPurchase>();
            long transaction = 0;
            if (IsSignedIn())
            {
                items = paymentPurchases.Where(p => p.ReceiverNo == memberNo && !p.Delivered).ToList();
                transaction = ++itemDeliveryLastTransaction;
                itemDeliveryTransactions[transaction] = items;
            }
            Send("hsp_itemDelivery_requestItemDelivery_onRequestItemDelivery", handlerNum, SignedInResult(), transaction, items.Count,
                items.Select(p => new object[] { p.ProductId, p.Sequence, 1, null, p.BuyerNo }), null);
        }

        /// <summary>Marks the listed items of an open transaction delivered and closes it; false for an unknown one.</summary>
        public static bool hsp_itemDelivery_finishItemDelivery(long transactionId, long[] itemSequenceList)
        {
            List<PaymentPurchase> items;
            if (!itemDeliveryTransactions.Remove(transactionId, out items))
            {
                return false;
            }
            foreach (PaymentPurchase item in items.Where(p => itemSequenceList.Contains(p.Sequence)))
            {
                item.Delivered = true;
            }
            return true;
        }
    }
}
