// Stand-in for the Java side (see HSPUnityPluginActivity.cs): coins. Keeps each member's free
// balance per coin type and a history of the coin actions applied to it. No paid coin is ever
// charged here (billing answers unpaid), so the paid balance is 0.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A coin object: an add, remove or send action, or (Kind null) a data map.</summary>
        class CoinAction
        {
            public string Kind;
            public string CoinTypeCode;
            public string ItemTypeCode;
            public long Amount;
            public string Memo;
            public long ReceiverNo;
            public readonly Dictionary<string, object> Data = new Dictionary<string, object>();

            public override string ToString()
            {
                return string.Format("{0} {1} {2} {3}", Kind ?? "data", CoinTypeCode, Amount, Memo);
            }
        }

        /// <summary>One change of a member's balance.</summary>
        class CoinHistoryEntry
        {
            public long Sequence;
            public int GameNo;
            public long MemberNo;
            public long SenderNo;
            public string CoinTypeCode;
            public string ItemTypeCode;
            public long Amount;
            public long Total;
            public string Memo;
            public long RegisterTime;

            public override string ToString()
            {
                return string.Format("{0} {1} {2:+0;-0} = {3}", Sequence, CoinTypeCode, Amount, Total);
            }
        }

        static readonly Dictionary<(long, string), long> coinFree = new Dictionary<(long, string), long>();
        static readonly List<CoinHistoryEntry> coinHistory = new List<CoinHistoryEntry>();

        public static int hsp_coin_createCoinInstance(string[] stringKeys, string[] stringValues, string[] intKeys, int[] intValues,
            string[] longKeys, long[] longValues)
        {
            CoinAction coin = new CoinAction();
            CoinPut(coin, stringKeys, stringValues);
            CoinPut(coin, intKeys, intValues);
            CoinPut(coin, longKeys, longValues);
            return Issue(coin);
        }

        static void CoinPut<T>(CoinAction coin, string[] keys, T[] values)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                coin.Data[keys[i]] = values[i];
            }
        }

        /// <summary>The data map: strings, then ints, then longs, each a count and key/value pairs.</summary>
        public static string hsp_coin_getCoinDataMap(int coinNum)
        {
            CoinAction coin = Get<CoinAction>(coinNum);
            if (coin == null)
            {
                return null;
            }
            string res = string.Empty;
            Add(ref res, new object[] { CoinGroup<string>(coin), CoinGroup<int>(coin), CoinGroup<long>(coin) });
            return res;
        }

        static object[] CoinGroup<T>(CoinAction coin)
        {
            List<KeyValuePair<string, object>> pairs = coin.Data.Where(kv => kv.Value is T).ToList();
            return new object[] { pairs.Count, pairs.Select(kv => new object[] { kv.Key, kv.Value }) };
        }

        public static string hsp_coin_toString(int coinNum) => Get<CoinAction>(coinNum)?.ToString();

        /// <summary>CreateAddCoin. The key the code passes is taken as given: never checked, never kept.</summary>
        public static int hsp_coin_cac(int key, string coinTypeCode, long amount, string memo)
        {
            return Issue(new CoinAction { Kind = "add", CoinTypeCode = coinTypeCode, Amount = amount, Memo = memo });
        }

        public static int hsp_coin_createRemoveCoin(string coinTypeCode, string itemTypeCode, long amount, string memo)
        {
            return Issue(new CoinAction { Kind = "remove", CoinTypeCode = coinTypeCode, ItemTypeCode = itemTypeCode, Amount = amount, Memo = memo });
        }

        public static int hsp_coin_createSendCoin(long receiveMemberNo, string coinTypeCode, long amount, string memo)
        {
            return Issue(new CoinAction { Kind = "send", ReceiverNo = receiveMemberNo, CoinTypeCode = coinTypeCode, Amount = amount, Memo = memo });
        }

        /// <summary>Applies the action to the member's free balance and answers the total.</summary>
        public static void hsp_coin_requestCoinAction(int coinNum, int handlerNum)
        {
            CoinAction coin = Get<CoinAction>(coinNum);
            int result;
            if (!IsSignedIn())
            {
                result = SignedInResult();
            }
            else if (coin == null || coin.Kind == null)
            {
                result = Failure(Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT, "No coin action of that number");
            }
            else if (coin.Kind != "add" && coin.Amount < 0)
            {
                result = Failure(Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT, "Negative amount");
            }
            else if (coin.Kind != "add" && coin.Amount > CoinFreeOf(coin.CoinTypeCode))
            {
                result = Failure(Code.HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE, "Not enough coins");
            }
            else
            {
                CoinChange(memberNo, coin.Kind == "add" ? coin.Amount : -coin.Amount, coin, 0);
                if (coin.Kind == "send")
                {
                    CoinChange(coin.ReceiverNo, coin.Amount, coin, memberNo);
                }
                result = Success();
            }
            Send("hsp_coin_requestCoinAction_onCoinAction", handlerNum, CoinFreeOf(coin?.CoinTypeCode), result);
        }

        static void CoinChange(long member, long amount, CoinAction coin, long sender)
        {
            long held;
            coinFree.TryGetValue((member, coin.CoinTypeCode), out held);
            coinFree[(member, coin.CoinTypeCode)] = held + amount;
            coinHistory.Add(new CoinHistoryEntry { Sequence = coinHistory.Count + 1, GameNo = gameNo, MemberNo = member, SenderNo = sender,
                CoinTypeCode = coin.CoinTypeCode, ItemTypeCode = coin.ItemTypeCode, Amount = amount, Total = held + amount,
                Memo = coin.Memo, RegisterTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
        }

        /// <summary>The signed-in member's free balance of that coin type (0 when signed out).</summary>
        static long CoinFreeOf(string coinTypeCode)
        {
            long held;
            return IsSignedIn() && coinFree.TryGetValue((memberNo, coinTypeCode), out held) ? held : 0;
        }

        /// <summary>Free, paid (0) and total balance.</summary>
        static object[] CoinBalances(string coinTypeCode)
        {
            return new object[] { CoinFreeOf(coinTypeCode), 0L, CoinFreeOf(coinTypeCode) };
        }

        /// <summary>Sets the signed-in member's free balance of that coin type, as a change in its history.</summary>
        static void CoinSet(string kind, string coinTypeCode, long balance)
        {
            if (IsSignedIn())
            {
                CoinChange(memberNo, balance - CoinFreeOf(coinTypeCode), new CoinAction { Kind = kind, CoinTypeCode = coinTypeCode }, 0);
            }
        }

        public static void hsp_coin_resetCoin(string coinTypeCode, int handlerNum)
        {
            CoinSet("reset", coinTypeCode, 0);
            Send("hsp_coin_resetCoin_onCoinAction", handlerNum, CoinFreeOf(coinTypeCode), SignedInResult());
        }

        public static void hsp_coin_migrateCoin(string coinTypeCode, long balance, int handlerNum)
        {
            CoinSet("migrate", coinTypeCode, balance);
            Send("hsp_coin_migrateCoin_onCoinMigration", handlerNum, CoinBalances(coinTypeCode), SignedInResult());
        }

        public static void hsp_coin_queryCoinBalance(string coinTypeCode, int handlerNum)
        {
            Send("hsp_coin_queryCoinBalance_onQueryCoinBalance", handlerNum, CoinBalances(coinTypeCode), SignedInResult());
        }

        public static void hsp_coin_queryCachedCoinBalance(string coinTypeCode, int handlerNum)
        {
            Send("hsp_coin_queryCachedCoinBalance_onQueryCoinBalance", handlerNum, CoinBalances(coinTypeCode), SignedInResult());
        }

        /// <summary>
        /// Up to count entries of the member's history of that coin type after the sequence offset,
        /// oldest first, then the balances. The history type code is not kept by any call, so it
        /// selects nothing.
        /// </summary>
        public static void hsp_coin_queryCoinHistory(string coinTypeCode, int historyTypeCode, long sequenceOffset, int count, int handlerNum)
        {
            List<int> entries = coinHistory.Where(h => IsSignedIn() && h.MemberNo == memberNo && h.CoinTypeCode == coinTypeCode
                && h.Sequence > sequenceOffset).Take(count).Select(Issue).ToList();
            Send("hsp_coin_queryCoinHistory_onQueryCoinHistory", handlerNum, entries.Count, entries, CoinBalances(coinTypeCode), SignedInResult());
        }

        // Fields no call gives (check sum, country code, reason type, refund sequence, reserved) read null or 0.
        public static string hsp_coinHistory_toString(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.ToString();
        public static long hsp_coinHistory_getSequence(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.Sequence ?? 0;
        public static string hsp_coinHistory_getCheckSum(int coinHistoryNum) => null;
        public static int hsp_coinHistory_getGameNo(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.GameNo ?? 0;
        public static long hsp_coinHistory_getMemberNo(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.MemberNo ?? 0;
        public static string hsp_coinHistory_getCoinTypeCode(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.CoinTypeCode;
        public static string hsp_coinHistory_getItemTypeCode(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.ItemTypeCode;
        public static long hsp_coinHistory_getAmount(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.Amount ?? 0;
        public static long hsp_coinHistory_getTotalCoinBalance(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.Total ?? 0;
        public static long hsp_coinHistory_getSenderMemberNo(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.SenderNo ?? 0;
        public static string hsp_coinHistory_getCountryCode(int coinHistoryNum) => null;
        public static int hsp_coinHistory_getReasonTypeCode(int coinHistoryNum) => 0;
        public static string hsp_coinHistory_getMemo(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.Memo;
        public static long hsp_coinHistory_getRefundSequence(int coinHistoryNum) => 0;
        public static long hsp_coinHistory_getRegisterTime(int coinHistoryNum) => Get<CoinHistoryEntry>(coinHistoryNum)?.RegisterTime ?? 0;
        public static string hsp_coinHistory_getReserved(int coinHistoryNum) => null;
    }
}
