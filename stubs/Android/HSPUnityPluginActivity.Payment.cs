// Stand-in for the Java side (see HSPUnityPluginActivity.cs): payment. The billing side answers
// unpaid; only a test's own call may set PaymentPaid. There is no product catalogue: the product
// infos are built from the product ids the calls gave, and fields no call gives read null or 0.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>
        /// The billing answer for purchases and Japan coin charges: unpaid while false. Only a
        /// test sets it, for its own calls; no start, setting, key or date does.
        /// </summary>
        public static bool PaymentPaid;

        /// <summary>A paid purchase, kept for the product infos and for item delivery.</summary>
        class PaymentPurchase
        {
            public long Sequence;
            public string ProductId;
            public long BuyerNo;
            public long ReceiverNo;
            public string Date;
            public bool Delivered;
        }

        /// <summary>A product info as issued: the id and the member's paid purchases of it.</summary>
        class PaymentProduct
        {
            public string Id;
            public List<PaymentPurchase> Purchases;
        }

        /// <summary>The product ids seen so far (purchased or asked for), in order.</summary>
        static readonly List<string> paymentProductIds = new List<string>();
        static readonly List<PaymentPurchase> paymentPurchases = new List<PaymentPurchase>();

        public static bool hsp_payment_purchase(string productId, int handlerNum)
        {
            return PaymentPurchaseFor(productId, memberNo, handlerNum);
        }

        public static bool hsp_payment_purchase2(string productId, long receiverMemberNo, int handlerNum)
        {
            return PaymentPurchaseFor(productId, receiverMemberNo, handlerNum);
        }

        /// <summary>Starts a purchase (true) and answers it: unpaid, or recorded for the receiver when paid.</summary>
        static bool PaymentPurchaseFor(string productId, long receiverNo, int handlerNum)
        {
            int result;
            if (!IsSignedIn())
            {
                result = SignedInResult();
            }
            else if (string.IsNullOrEmpty(productId))
            {
                result = Failure(Code.HSP_RESULT_CODE_PAYMENT_PRODUCT_REQUEST_INVALID_IDENTIFIER, "Empty product id");
            }
            else
            {
                PaymentSeen(new[] { productId });
                if (PaymentPaid)
                {
                    paymentPurchases.Add(new PaymentPurchase { Sequence = paymentPurchases.Count + 1, ProductId = productId,
                        BuyerNo = memberNo, ReceiverNo = receiverNo, Date = DateTime.UtcNow.ToString("yyyyMMddHHmmss") });
                }
                result = PaymentPaid ? Success() : PaymentUnpaid();
            }
            Send("hsp_payment_purchase_onPurchase", handlerNum, result);
            return true;
        }

        static int PaymentUnpaid()
        {
            return Failure(Code.HSP_RESULT_CODE_PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET, "Unpaid");
        }

        static void PaymentSeen(IEnumerable<string> productIds)
        {
            paymentProductIds.AddRange(productIds.Where(id => !string.IsNullOrEmpty(id) && !paymentProductIds.Contains(id)).Distinct().ToList());
        }

        public static bool hsp_payment_closePaymentService()
        {
            return true;
        }

        public static void hsp_payment_requestProductInfos(int handlerNum)
        {
            List<int> infos = !IsSignedIn() ? new List<int>() : paymentProductIds.Select(id => Issue(new PaymentProduct { Id = id,
                Purchases = paymentPurchases.Where(p => p.ProductId == id && p.BuyerNo == memberNo).ToList() })).ToList();
            Send("hsp_payment_requestProductInfos_onProductInfos", handlerNum, infos.Count, infos, SignedInResult());
        }

        public static void hsp_payment_requestGoogleIabProductInfos(string[] productIds, int handlerNum)
        {
            Send("hsp_payment_requestGoogleIabProductInfos_onProductInfos", handlerNum, PaymentStoreInfos(productIds));
        }

        public static void hsp_payment_requestStoreProductInfos(string[] productIds, int handlerNum)
        {
            Send("hsp_payment_requestStoreProductInfos_onProductInfos", handlerNum, PaymentStoreInfos(productIds));
        }

        /// <summary>The count, then six strings per id asked for: the id and five fields no call gives.</summary>
        static object[] PaymentStoreInfos(string[] productIds)
        {
            PaymentSeen(productIds);
            return new object[] { productIds.Length, productIds.Select(id => new string[] { id, null, null, null, null, null }) };
        }

        public static string hsp_productInfo_toString(int productInfoNum) => Get<PaymentProduct>(productInfoNum)?.Id;
        public static string hsp_productInfo_getProductID(int productInfoNum) => Get<PaymentProduct>(productInfoNum)?.Id;
        public static string hsp_productInfo_getProductName(int productInfoNum) => null;
        public static string hsp_productInfo_getProductDescription(int productInfoNum) => null;
        public static string hsp_productInfo_getProductInformation(int productInfoNum) => null;
        public static string hsp_productInfo_getCurrency(int productInfoNum) => null;
        public static double hsp_productInfo_getPrice(int productInfoNum) => 0;
        public static string hsp_productInfo_getValidStartDate(int productInfoNum) => null;
        public static string hsp_productInfo_getValidEndDate(int productInfoNum) => null;

        /// <summary>
        /// The count, then per paid purchase: product id, item id (the product's), item count 1,
        /// segment index 0, expire date (none), purchased date, fee charged 0.
        /// </summary>
        public static string hsp_productInfo_getItemInfoList(int productInfoNum)
        {
            PaymentProduct product = Get<PaymentProduct>(productInfoNum);
            if (product == null)
            {
                return null;
            }
            string res = string.Empty;
            Add(ref res, new object[] { product.Purchases.Count,
                product.Purchases.Select(p => new object[] { p.ProductId, p.ProductId, 1, 0, null, p.Date, 0 }) });
            return res;
        }
    }
}
