/*
 * Checks purchases and product information requests against HSPUnityPluginActivity.PaymentPaid, a
 * static switch that decides whether a purchase completes. With the switch off, a purchase is
 * accepted but reports that it is not finished. With the switch on, the purchase succeeds and its
 * product then lists one paid item. Product IDs named in a Google request reappear in a later
 * general product info request.
 */
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class PaymentTests
    {
        [Fact]
        public void APurchaseStartsAndAnswersUnpaidWithoutTheSwitch()
        {
            Sdk.Start();
            // Purchase returns true for an accepted request even though the answer reports the
            // transaction unfinished; the second call uses the overload with an extra long
            // argument.
            Assert.True(HSPPayment.Purchase("unpaid.sword", Sdk.Callback<HSPPayment.HSPPurchaseCB>(out Answer own)));
            Assert.True(HSPPayment.Purchase("unpaid.shield", 42L, Sdk.Callback<HSPPayment.HSPPurchaseCB>(out Answer gift)));

            Assert.Equal(Code.HSP_RESULT_CODE_PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET, own.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET, gift.Result.GetCode());
        }

        [Fact]
        public void ProductInfosListTheProductsSeenWithTheirPaidItems()
        {
            Sdk.Start();
            HSPPayment.requestGoogleIabProductInfos(new List<string> { "info.gem" }, Sdk.Callback<HSPPayment.HSPGoogleProductInfoCB>(out _));
            // The switch is static and tests share state, so it is cleared in finally even when
            // the purchase assertion fails.
            HSPUnityPluginActivity.PaymentPaid = true;
            try
            {
                HSPPayment.Purchase("info.pack", Sdk.Callback<HSPPayment.HSPPurchaseCB>(out Answer bought));
                Assert.True(bought.Result.IsSuccess());
            }
            finally
            {
                HSPUnityPluginActivity.PaymentPaid = false;
            }

            HSPPayment.requestProductInfos(Sdk.Callback<HSPPayment.HSPProductInfosCB>(out Answer infos));

            Assert.True(infos.Result.IsSuccess());
            List<HSPPaymentProductInfo> products = infos.Arg<List<HSPPaymentProductInfo>>(0);
            // Seen only through the Google request and never paid for, info.gem has an empty item
            // list.
            Assert.Empty(products.Single(p => p.GetProductID() == "info.gem").GetItemInfoList());
            HSPPaymentItemInfo item = Assert.Single(products.Single(p => p.GetProductID() == "info.pack").GetItemInfoList());
            Assert.Equal("info.pack", item.GetProductID());
            Assert.Equal("info.pack", item.GetItemID());
            Assert.Equal(1, item.GetItemCount());
            // The purchase date comes back as a 14-character string.
            Assert.Equal(14, item.GetPurchasedDate().Length);
        }

        [Fact]
        public void StoreAndGoogleProductInfosAnswerOnePerIdAskedFor()
        {
            Sdk.Start();
            HSPPayment.requestStoreProductInfos(new List<string> { "store.a", "store.b" }, Sdk.Callback<HSPPayment.HSPStoreProductInfoCB>(out Answer store));
            HSPPayment.requestGoogleIabProductInfos(new List<string> { "iab.a", "iab.b", "iab.c" }, Sdk.Callback<HSPPayment.HSPGoogleProductInfoCB>(out Answer google));

            // There is one info per ID asked for, in the same order; the two info types name their
            // ID fields differently.
            Assert.Equal(new[] { "store.a", "store.b" }, store.Arg<List<StoreProductInfo>>(0).Select(p => p.mProductIdentifier));
            Assert.Equal(new[] { "iab.a", "iab.b", "iab.c" }, google.Arg<List<GoogleProductInfo>>(0).Select(p => p.mProductId));
        }
    }
}
