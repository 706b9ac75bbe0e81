/*
 * Tests the free coin balance held by HSPCoin. Actions built by the Create factories run through
 * RequestCoinAction, whose answer carries the resulting balance at argument 0. The queries report
 * the balance and a history of signed amounts. Act runs one action and returns its Answer. Each
 * test uses a fresh coin name from a new Guid so no earlier balance leaks in. The last test checks
 * which value types a coin instance's map keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class CoinTests
    {
        static Answer Act(HSPCoin coin)
        {
            coin.RequestCoinAction(Sdk.Callback<HSPCoin.HSPCoinActionCB>(out Answer answer));
            return answer;
        }

        [Fact]
        public void CoinActionsChangeTheFreeBalanceAndItsHistory()
        {
            Sdk.Start();
            string gold = "GOLD-" + Guid.NewGuid();
            // Worked: adding 100 gives 100, and removing 30 for POTION gives 70.
            Assert.Equal(100L, Act(HSPCoin.CreateAddCoin(gold, 100, "reward")).Arg<long>(0));
            Assert.Equal(70L, Act(HSPCoin.CreateRemoveCoin(gold, "POTION", 30, "potion")).Arg<long>(0));

            HSPCoin.QueryCoinBalance(gold, Sdk.Callback<HSPCoin.HSPQueryCoinBalanceCB>(out Answer balance));
            HSPCoin.QueryCoinHistory(gold, 0, 0, 10, Sdk.Callback<HSPCoin.HSPQueryCoinHistoryCB>(out Answer history));

            // Take(3) compares only the first three callback arguments; any later ones are not
            // checked.
            Assert.Equal(new object[] { 70L, 0L, 70L }, balance.Args.Take(3));
            Assert.True(history.Result.IsSuccess());
            List<HSPCoinHistory> entries = history.Arg<List<HSPCoinHistory>>(0);
            // History amounts are signed, so the removal shows as -30. Each entry also records the
            // balance after it, which is 70 for the removal.
            Assert.Equal(new[] { 100L, -30L }, entries.Select(h => h.GetAmount()));
            Assert.Equal("POTION", entries[1].GetItemTypeCode());
            Assert.Equal(70L, entries[1].GetTotalCoinBalance());

            HSPCoin.ResetCoin(gold, Sdk.Callback<HSPCoin.HSPCoinActionCB>(out Answer reset));
            HSPCoin.MigrateCoin(gold, 1000, Sdk.Callback<HSPCoin.HSPMigrateCoinCB>(out Answer migrate));
            // Starting at the removal's sequence returns only the entries after it: the reset as
            // -70 and the migration as +1000.
            HSPCoin.QueryCoinHistory(gold, 0, entries[1].GetSequence(), 10, Sdk.Callback<HSPCoin.HSPQueryCoinHistoryCB>(out Answer later));

            Assert.Equal(0L, reset.Arg<long>(0));
            // Migrating to 1000 after the reset to 0 puts 1000 in the first and third arguments,
            // with 0 between them.
            Assert.Equal(new object[] { 1000L, 0L, 1000L }, migrate.Args.Take(3));
            Assert.Equal(new[] { -70L, 1000L }, later.Arg<List<HSPCoinHistory>>(0).Select(h => h.GetAmount()));
        }

        [Fact]
        public void RemovingOrSendingMoreThanTheBalanceOrANegativeAmountFailsAndKeepsIt()
        {
            Sdk.Start();
            string gold = "GOLD-" + Guid.NewGuid();
            Act(HSPCoin.CreateAddCoin(gold, 10, "reward"));

            Answer remove = Act(HSPCoin.CreateRemoveCoin(gold, "CASTLE", 11, "too much"));
            Answer send = Act(HSPCoin.CreateSendCoin(42L, gold, 11, "too much"));
            Answer negativeRemove = Act(HSPCoin.CreateRemoveCoin(gold, "CASTLE", -5, "negative"));
            Answer negativeSend = Act(HSPCoin.CreateSendCoin(42L, gold, -5, "negative"));

            // The codes are ints, so each tuple pairs an answer with the code it must carry. Every
            // failure must also report the unchanged balance of 10 at argument 0.
            foreach ((Answer answer, int code) in new[] { (remove, Code.HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE), (send, Code.HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE),
                (negativeRemove, Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT), (negativeSend, Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT) })
            {
                Assert.Equal(code, answer.Result.GetCode());
                Assert.Equal(10L, answer.Arg<long>(0));
            }
        }

        [Fact]
        public void ACoinInstanceKeepsStringIntAndLongValuesAndDropsOthers()
        {
            Sdk.Start();
            // Only the short value is dropped. The map keeps the string, int and long entries, so
            // it equals the input without "small".
            HSPCoin coin = HSPCoin.CreateCoinInstance(new Dictionary<string, object> { { "name", "x" }, { "level", 3 }, { "exp", 40L }, { "small", (short)1 } });

            Dictionary<string, object> map = coin.GetCoinDataMap();

            Assert.Equal(new Dictionary<string, object> { { "name", "x" }, { "level", 3 }, { "exp", 40L } }, map);
        }
    }
}
