/*
 * Wraps a native coin object held by an integer handle, and offers static asynchronous coin
 * requests against the native plugin. Each static request first logs its input. It then registers
 * the caller's callback with HSPCallbackHandler to get an integer id, and passes that id with the
 * request's formatted string to HSPUnityPluginController. The result arrives later through the
 * matching callback interface, not as a return value. Instances only forward their handle, either
 * to print it or to release it.
 */
using EVDANO.Hsp;
using System;
using System.Collections.Generic;

public class HSPCoinJp : IDisposable
{
    /// <summary>
    /// Handle of the native object; every instance call passes it to the plugin unchanged, and
    /// nothing here checks or clears it.
    /// </summary>
    private int coinNum;

    public HSPCoinJp(int coinNum)
    {
        this.coinNum = coinNum;
    }

    public void Dispose()
    {
        // Releases the native object behind the handle; the field is not reset here, so ToString
        // after Dispose still sends the same number.
        HSPUnityPluginController.hsp_global_releaseObject(coinNum);
    }

    public override string ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coin_jp_toString(coinNum));
    }

    public interface HSPQueryChargeCoinHistoryCB
    {
        void onQueryChargeCoinHistory(List<HSPChargeCoinHistory> chargeCoinHistoryList, string reserved, HSPResult result);
    }

    public interface HSPQueryCoinBalanceCB
    {
        void onQueryCoinBalance(long chrg1Bal, long chrg2Bal, long chrg3Bal, long chrg4Bal, long totalBal, string reserved, HSPResult result);
    }

    public interface HSPCoinCB
    {
        void onCoin(HSPCoinData returnData, HSPResult result);
    }

    public interface HSPQueryUseCoinHistoryCB
    {
        void onQueryUseCoinHistory(List<HSPUseCoinHistory> useCoinHistoryList, string reserved, HSPResult result);
    }

    public static void QueryChargeCoinHistory(bool shortTerm, HSPChargeCoinHistoryData hspChargeCoinHistoryData, HSPQueryChargeCoinHistoryCB callback)
    {
        // The log line calls ToString on the data object, so a null argument throws here, before
        // any callback is registered or any native call is made.
        HSPLog.Debug(string.Format("Query charge coin history. ShortTerm : {0}, HSPChargeCoinHistoryData : {1}", shortTerm, hspChargeCoinHistoryData.ToString()));

        // The id returned here is what links the later native reply back to this callback object.
        int callbackId = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_jp_queryChargeCoinHistory(shortTerm, hspChargeCoinHistoryData.GetFormatedString(), callbackId);
    }

    public static void QueryCoinBalance(string channel, long memberNo, string coinType, string reserved, HSPQueryCoinBalanceCB callback)
    {
        HSPLog.Debug(string.Format("Query coin balance. Channel : {0}, Member no : {1}, Coin type : {2}", channel, memberNo, coinType));

        int callbackId = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_jp_queryCoinBalance(channel, memberNo, coinType, reserved, callbackId);
    }


    public static void QueryUseCoinHistory(HSPUseCoinHistoryData hspUseCoinHistoryData, HSPQueryUseCoinHistoryCB callback)
    {
        HSPLog.Debug(string.Format("Query use coin history. HSPUseCoinHistoryData : {0}", hspUseCoinHistoryData.ToString()));

        int callbackId = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_jp_queryUseCoinHistory(hspUseCoinHistoryData.GetFormatedString(), callbackId);
    }

    public static void RequestChargeCoin(HSPChargeCoinData hspChargeCoinData, HSPCoinCB callback)
    {
        HSPLog.Debug(string.Format("Request charge coin. HSPChargeCoinData : {0}", hspChargeCoinData.ToString()));

        int callbackId = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_jp_requestChargeCoin(hspChargeCoinData.GetFormatedString(), callbackId);
    }

    public static void RequestUseCoin(HSPUseCoinData hspUseCoinData, HSPCoinCB callback)
    {
        HSPLog.Debug(string.Format("Request use coin. HSPUseCoinData : {0}", hspUseCoinData.ToString()));

        int callbackId = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_jp_requestUseCoin(hspUseCoinData.GetFormatedString(), callbackId);
    }
}
