/*
 * Tests charging and spending a coin type through HSPCoinJp, whose requests carry channel, member
 * number and coin type inside data objects. Charge and Use fill those objects with fixed channel,
 * payment, CP and item values and return the Answer that their callback fills. Each test makes a
 * fresh coin type from a new Guid, so its balance and histories start empty no matter what other
 * tests did. A charge succeeds only while HSPUnityPluginActivity.PaymentPaid is true; otherwise it
 * answers PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET.
 */
using System;
using System.Collections.Generic;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class CoinJpTests
    {
        static Answer Charge(long member, string coinType, int amount)
        {
            HSPCoinJp.RequestChargeCoin(new HSPChargeCoinData { chnl = "APP", memberNo = member, pgId = "PG", coinType = coinType, payAmt = amount },
                Sdk.Callback<HSPCoinJp.HSPCoinCB>(out Answer answer));
            return answer;
        }

        static Answer Use(long member, string coinType, int amount)
        {
            HSPCoinJp.RequestUseCoin(new HSPUseCoinData { chnl = "APP", memberNo = member, coinType = coinType, cpId = "CP", itemId = "hat", useAmt = amount },
                Sdk.Callback<HSPCoinJp.HSPCoinCB>(out Answer answer));
            return answer;
        }

        [Fact]
        public void PaidChargesAndAUseMoveTheBalanceAndShowInTheHistories()
        {
            long me = Sdk.Start().GetMemberNo();
            string jpc = "JPC-" + Guid.NewGuid();
            // PaymentPaid is static, so the finally puts it back to false. The unpaid test depends
            // on that, and the use below runs with payment off.
            HSPUnityPluginActivity.PaymentPaid = true;
            try
            {
                Assert.Equal(500L, Charge(me, jpc, 500).Arg<HSPCoinData>(0).GetChrg1Amt());
                // Worked balance: charging 500 then 100 gives 600. Using 200 below then leaves the
                // 400 that the balance query must report.
                Assert.Equal(600L, Charge(me, jpc, 100).Arg<HSPCoinData>(0).GetChrg1Bal());
            }
            finally
            {
                HSPUnityPluginActivity.PaymentPaid = false;
            }
            HSPCoinData used = Use(me, jpc, 200).Arg<HSPCoinData>(0);
            HSPCoinJp.QueryCoinBalance("APP", me, jpc, null, Sdk.Callback<HSPCoinJp.HSPQueryCoinBalanceCB>(out Answer balance));
            // Page 2 with a page size of 1 selects only the second charge. That row shows pay 100,
            // balance 600 after it, 1 row on the page and 2 in total.
            HSPCoinJp.QueryChargeCoinHistory(false, new HSPChargeCoinHistoryData { chnl = "APP", memberNo = me, coinType = jpc, pageNo = 2, pageSize = 1 },
                Sdk.Callback<HSPCoinJp.HSPQueryChargeCoinHistoryCB>(out Answer charges));
            HSPCoinJp.QueryUseCoinHistory(new HSPUseCoinHistoryData { chnl = "APP", memberNo = me, coinType = jpc, pageNo = 1, pageSize = 10 },
                Sdk.Callback<HSPCoinJp.HSPQueryUseCoinHistoryCB>(out Answer uses));

            Assert.Equal(200L, used.GetMinusAmt());
            // The balance query's callback carries the balance at argument index 4.
            Assert.Equal(400L, balance.Arg<long>(4));
            HSPChargeCoinHistory second = Assert.Single(charges.Arg<List<HSPChargeCoinHistory>>(0));
            Assert.Equal(new object[] { 100L, 600L, 1, 2 }, new object[] { second.GetPayAmt(), second.GetCoinBal(), second.GetRowCnt(), second.GetTotalCnt() });
            HSPUseCoinHistory use = Assert.Single(uses.Arg<List<HSPUseCoinHistory>>(0));
            Assert.Equal(new object[] { 200L, 400L, "hat" }, new object[] { use.GetPayAmt(), use.GetCoinBal(), use.GetItemId() });
        }

        [Fact]
        public void AChargeAnswersUnpaidAndAUseOfMoreThanHeldOrANegativeUseFails()
        {
            long me = Sdk.Start().GetMemberNo();
            string jpc = "JPC-" + Guid.NewGuid();

            Answer charge = Charge(me, jpc, 500);
            Answer use = Use(me, jpc, 1);
            // A negative use is rejected as INVALID_ARGUMENT rather than being treated as a
            // credit.
            Answer negative = Use(me, jpc, -500);

            Assert.Equal(Code.HSP_RESULT_CODE_PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET, charge.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE, use.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT, negative.Result.GetCode());
            HSPCoinJp.QueryCoinBalance("APP", me, jpc, null, Sdk.Callback<HSPCoinJp.HSPQueryCoinBalanceCB>(out Answer balance));
            // None of the three failed requests changed the balance, which stays at 0.
            Assert.Equal(0L, balance.Arg<long>(4));
        }
    }
}
