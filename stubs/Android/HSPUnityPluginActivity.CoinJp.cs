// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Japan coins. Reads the request strings
// that the classes in src/HSPCoinData.cs format, keeps one balance (charge bucket 1) per member and
// coin type, and the charges and uses made. A charge answers unpaid unless a test set PaymentPaid
// (HSPUnityPluginActivity.Payment.cs). Buckets 2-4 and fields no call gives read 0 or null.
using System;
using System.Collections.Generic;
using System.Linq;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A charge or a use as kept; issued as the coin data of its answer and as history rows.</summary>
        class CoinJpRecord
        {
            public string PaySeq;
            public string Chnl;
            public long MemberNo;
            public string CoinType;
            public string PgId;
            public string CpId;
            public string ItemId;
            public long Amount;
            public long Balance;
            public string Location;
            public string Title;
            public string Memo;
            public string MgrId;
            public string SvcInf;
            public string ChkDup;
            public string Reserved;
            public string PayDate;
            public int RowCnt;
            public int TotalCnt;

            /// <summary>A copy as a row of a history page.</summary>
            public CoinJpRecord Row(int rowCnt, int totalCnt)
            {
                CoinJpRecord row = (CoinJpRecord)MemberwiseClone();
                row.RowCnt = rowCnt;
                row.TotalCnt = totalCnt;
                return row;
            }

            public override string ToString()
            {
                return string.Format("{0} {1} {2} {3} = {4}", GetType().Name, PaySeq, CoinType, Amount, Balance);
            }
        }

        class CoinJpCharge : CoinJpRecord { }

        class CoinJpUse : CoinJpRecord { }

        /// <summary>Reads a formatted request field by field, with the plugin's StringBuilder.</summary>
        class CoinJpRequest
        {
            string rest;

            public CoinJpRequest(string formatted)
            {
                rest = formatted;
            }

            public string Str()
            {
                string value = null;
                StringBuilder.GetStringValue(ref rest, ref value);
                return value;
            }

            public long Long()
            {
                long value = 0;
                StringBuilder.GetLongValue(ref rest, ref value);
                return value;
            }

            public int Int()
            {
                int value = 0;
                StringBuilder.GetIntValue(ref rest, ref value);
                return value;
            }
        }

        static readonly Dictionary<(long, string), long> coinJpBalances = new Dictionary<(long, string), long>();
        static readonly List<CoinJpRecord> coinJpRecords = new List<CoinJpRecord>();

        static long CoinJpBalanceOf(long member, string coinType)
        {
            long held;
            return IsSignedIn() && coinJpBalances.TryGetValue((member, coinType), out held) ? held : 0;
        }

        public static void hsp_coin_jp_queryCoinBalance(string chnl, long memberNo, string coinType, string reserved, int handlerNum)
        {
            long held = CoinJpBalanceOf(memberNo, coinType);
            Send("hsp_coin_jp_queryCoinBalance_onQueryCoinBalance", handlerNum, held, 0L, 0L, 0L, held, null, SignedInResult());
        }

        public static void hsp_coin_jp_requestChargeCoin(string hspChargeCoinData, int handlerNum)
        {
            // In the order HSPChargeCoinData writes them.
            CoinJpRequest r = new CoinJpRequest(hspChargeCoinData);
            CoinJpApply("hsp_coin_jp_requestChargeCoin_onCoin", handlerNum, new CoinJpCharge { Chnl = r.Str(), MemberNo = r.Long(),
                PgId = r.Str(), CoinType = r.Str(), Amount = r.Int(), Location = r.Str(), Title = r.Str(), Memo = r.Str(),
                MgrId = r.Str(), SvcInf = r.Str(), ChkDup = r.Str(), Reserved = r.Str() });
        }

        public static void hsp_coin_jp_requestUseCoin(string hspUseCoinData, int handlerNum)
        {
            // In the order HSPUseCoinData writes them.
            CoinJpRequest r = new CoinJpRequest(hspUseCoinData);
            CoinJpApply("hsp_coin_jp_requestUseCoin_onCoin", handlerNum, new CoinJpUse { Chnl = r.Str(), MemberNo = r.Long(),
                CoinType = r.Str(), CpId = r.Str(), ItemId = r.Str(), Amount = r.Int(), Location = r.Str(), Title = r.Str(),
                Memo = r.Str(), MgrId = r.Str(), SvcInf = r.Str(), ChkDup = r.Str(), Reserved = r.Str() });
        }

        /// <summary>
        /// Adds a charge to (unpaid: fails) or takes a use from (negative or more than held: fails) the balance,
        /// keeps the record and answers its number as the coin data (0 on failure).
        /// </summary>
        static void CoinJpApply(string handler, int handlerNum, CoinJpRecord record)
        {
            long held = CoinJpBalanceOf(record.MemberNo, record.CoinType);
            long change = record is CoinJpCharge ? record.Amount : -record.Amount;
            int coinData = 0;
            int result;
            if (!IsSignedIn())
            {
                result = SignedInResult();
            }
            else if (record is CoinJpCharge && !PaymentPaid)
            {
                result = PaymentUnpaid();
            }
            else if (record is CoinJpUse && record.Amount < 0)
            {
                result = Failure(Code.HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT, "Negative amount");
            }
            else if (held + change < 0)
            {
                result = Failure(Code.HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE, "Not enough coins");
            }
            else
            {
                record.Balance = coinJpBalances[(record.MemberNo, record.CoinType)] = held + change;
                record.PaySeq = (coinJpRecords.Count + 1).ToString();
                record.PayDate = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
                coinJpRecords.Add(record);
                coinData = Issue(record);
                result = Success();
            }
            Send(handler, handlerNum, coinData, result);
        }

        public static void hsp_coin_jp_queryChargeCoinHistory(bool shortTerm, string hspChargeCoinHistoryData, int handlerNum)
        {
            Send("hsp_coin_jp_queryChargeCoinHistory_onQueryChargeCoinHistory", handlerNum, CoinJpHistory<CoinJpCharge>(hspChargeCoinHistoryData));
        }

        public static void hsp_coin_jp_queryUseCoinHistory(string hspUseCoinHistoryData, int handlerNum)
        {
            Send("hsp_coin_jp_queryUseCoinHistory_onQueryUseCoinHistory", handlerNum, CoinJpHistory<CoinJpUse>(hspUseCoinHistoryData));
        }

        /// <summary>
        /// Reads the fields both history requests begin with (channel, member, coin type, start and
        /// end date, page number from 1, page size) and answers that page of the member's records
        /// of that kind and coin type: count, row numbers, result. The dates and the fields after
        /// the page size select nothing.
        /// </summary>
        static object[] CoinJpHistory<T>(string formatted) where T : CoinJpRecord
        {
            CoinJpRequest r = new CoinJpRequest(formatted);
            r.Str();
            long member = r.Long();
            string coinType = r.Str();
            r.Str();
            r.Str();
            int pageNo = r.Int();
            int pageSize = r.Int();
            List<CoinJpRecord> all = coinJpRecords.Where(e => IsSignedIn() && e is T && e.MemberNo == member && e.CoinType == coinType).ToList();
            List<CoinJpRecord> page = all.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            return new object[] { page.Count, page.Select(e => Issue(e.Row(page.Count, all.Count))).ToList(), SignedInResult() };
        }

        public static string hsp_coin_jp_toString(int coinNum) => Get<CoinJpRecord>(coinNum)?.ToString();
        public static string hsp_coinData_toString(int coinDataNum) => Get<CoinJpRecord>(coinDataNum)?.ToString();
        public static string hsp_coinData_getRtnCd(int coinDataNum) => null;
        public static string hsp_coinData_getRtnPaySeq(int coinDataNum) => Get<CoinJpRecord>(coinDataNum)?.PaySeq;
        public static long hsp_coinData_getChrg1Amt(int coinDataNum) => Get<CoinJpCharge>(coinDataNum)?.Amount ?? 0;
        public static long hsp_coinData_getChrg2Amt(int coinDataNum) => 0;
        public static long hsp_coinData_getChrg3Amt(int coinDataNum) => 0;
        public static long hsp_coinData_getChrg4Amt(int coinDataNum) => 0;
        public static long hsp_coinData_getMinusAmt(int coinDataNum) => Get<CoinJpUse>(coinDataNum)?.Amount ?? 0;
        public static long hsp_coinData_getChrg1Bal(int coinDataNum) => Get<CoinJpRecord>(coinDataNum)?.Balance ?? 0;
        public static long hsp_coinData_getChrg2Bal(int coinDataNum) => 0;
        public static long hsp_coinData_getChrg3Bal(int coinDataNum) => 0;
        public static long hsp_coinData_getChrg4Bal(int coinDataNum) => 0;
        public static long hsp_coinData_getMinusBal(int coinDataNum) => 0;
        public static string hsp_coinData_getReserved(int coinDataNum) => Get<CoinJpRecord>(coinDataNum)?.Reserved;

        public static string hsp_coinChargeHistory_toString(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.ToString();
        public static string hsp_coinChargeHistory_getPkgSeq(int coinChargeHistoryNum) => null;
        public static string hsp_coinChargeHistory_getPaySeq(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.PaySeq;
        public static string hsp_coinChargeHistory_getTrType(int coinChargeHistoryNum) => null;
        public static long hsp_coinChargeHistory_getPayAmt(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Amount ?? 0;
        public static long hsp_coinChargeHistory_getCoinBal(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Balance ?? 0;
        public static long hsp_coinChargeHistory_getChrg1Bal(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Balance ?? 0;
        public static long hsp_coinChargeHistory_getChrg2Bal(int coinChargeHistoryNum) => 0;
        public static long hsp_coinChargeHistory_getChrg3Bal(int coinChargeHistoryNum) => 0;
        public static long hsp_coinChargeHistory_getChrg4Bal(int coinChargeHistoryNum) => 0;
        public static long hsp_coinChargeHistory_getChrg1Amt(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Amount ?? 0;
        public static long hsp_coinChargeHistory_getChrg2Amt(int coinChargeHistoryNum) => 0;
        public static long hsp_coinChargeHistory_getChrg3Amt(int coinChargeHistoryNum) => 0;
        public static long hsp_coinChargeHistory_getChrg4Amt(int coinChargeHistoryNum) => 0;
        public static string hsp_coinChargeHistory_getPgId(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.PgId;
        public static string hsp_coinChargeHistory_getCpId(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.CpId;
        public static string hsp_coinChargeHistory_getMemo(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Memo;
        public static string hsp_coinChargeHistory_getMgrId(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.MgrId;
        public static string hsp_coinChargeHistory_getItemId(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.ItemId;
        public static string hsp_coinChargeHistory_getTitle(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Title;
        public static string hsp_coinChargeHistory_getPayDate(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.PayDate;
        public static string hsp_coinChargeHistory_getCancelFg(int coinChargeHistoryNum) => null;
        public static string hsp_coinChargeHistory_getChargeItemId(int coinChargeHistoryNum) => null;
        public static string hsp_coinChargeHistory_getCurrency(int coinChargeHistoryNum) => null;
        public static string hsp_coinChargeHistory_getLocation(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Location;
        public static string hsp_coinChargeHistory_getAuthNo(int coinChargeHistoryNum) => null;
        public static string hsp_coinChargeHistory_getAuthDate(int coinChargeHistoryNum) => null;
        public static int hsp_coinChargeHistory_getRowCnt(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.RowCnt ?? 0;
        public static int hsp_coinChargeHistory_getTotalCnt(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.TotalCnt ?? 0;
        public static string hsp_coinChargeHistory_getReserved(int coinChargeHistoryNum) => Get<CoinJpCharge>(coinChargeHistoryNum)?.Reserved;

        public static string hsp_coinUseHistory_toString(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.ToString();
        public static string hsp_coinUseHistory_getPaySeq(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.PaySeq;
        public static string hsp_coinUseHistory_getTrType(int coinUseHistoryNum) => null;
        public static long hsp_coinUseHistory_getPayAmt(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Amount ?? 0;
        public static long hsp_coinUseHistory_getCoinBal(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Balance ?? 0;
        public static long hsp_coinUseHistory_getChrg1Bal(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Balance ?? 0;
        public static long hsp_coinUseHistory_getChrg2Bal(int coinUseHistoryNum) => 0;
        public static long hsp_coinUseHistory_getChrg3Bal(int coinUseHistoryNum) => 0;
        public static long hsp_coinUseHistory_getChrg4Bal(int coinUseHistoryNum) => 0;
        public static string hsp_coinUseHistory_getPgId(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.PgId;
        public static string hsp_coinUseHistory_getCpId(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.CpId;
        public static string hsp_coinUseHistory_getMemo(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Memo;
        public static string hsp_coinUseHistory_getMgrId(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.MgrId;
        public static string hsp_coinUseHistory_getItemId(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.ItemId;
        public static string hsp_coinUseHistory_getTitle(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Title;
        public static string hsp_coinUseHistory_getPayDate(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.PayDate;
        public static string hsp_coinUseHistory_getCancelFg(int coinUseHistoryNum) => null;
        public static string hsp_coinUseHistory_getReqDocno(int coinUseHistoryNum) => null;
        public static int hsp_coinUseHistory_getRowCnt(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.RowCnt ?? 0;
        public static int hsp_coinUseHistory_getTotalCnt(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.TotalCnt ?? 0;
        public static string hsp_coinUseHistory_getReserved(int coinUseHistoryNum) => Get<CoinJpUse>(coinUseHistoryNum)?.Reserved;
    }
}
