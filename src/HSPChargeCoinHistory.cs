using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the Japan coin charge history
/// </summary>
public class HSPChargeCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinChargeHistoryNum = 0;

    public HSPChargeCoinHistory(int coinChargeHistoryNum)
    {
        this.coinChargeHistoryNum = coinChargeHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// The entry as text
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_toString(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Package sequence
    /// </summary>
    public String GetPkgSeq()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getPkgSeq(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Pay sequence
    /// </summary>
    public String GetPaySeq()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getPaySeq(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Transaction type
    /// </summary>
    public String GetTrType()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getTrType(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Amount
    /// </summary>
    public long GetPayAmt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getPayAmt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Coin balance after the entry
    /// </summary>
    public long GetCoinBal()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getCoinBal(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 1
    /// </summary>
    public long GetChrg1Bal()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg1Bal(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 2
    /// </summary>
    public long GetChrg2Bal()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg2Bal(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 3
    /// </summary>
    public long GetChrg3Bal()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg3Bal(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 4
    /// </summary>
    public long GetChrg4Bal()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg4Bal(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Amount charged, bucket 1
    /// </summary>
    public long GetChrg1Amt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg1Amt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Amount charged, bucket 2
    /// </summary>
    public long GetChrg2Amt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg2Amt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Amount charged, bucket 3
    /// </summary>
    public long GetChrg3Amt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg3Amt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Amount charged, bucket 4
    /// </summary>
    public long GetChrg4Amt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getChrg4Amt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Payment gateway id
    /// </summary>
    public String GetPgId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getPgId(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Content provider id
    /// </summary>
    public String GetCpId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getCpId(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Memo
    /// </summary>
    public String GetMemo()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getMemo(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Manager id
    /// </summary>
    public String GetMgrId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getMgrId(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Item id
    /// </summary>
    public String GetItemId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getItemId(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Title
    /// </summary>
    public String GetTitle()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getTitle(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Pay date
    /// </summary>
    public String GetPayDate()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getPayDate(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Cancel flag
    /// </summary>
    public String GetCancelFg()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getCancelFg(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Charge item id
    /// </summary>
    public String GetChargeItemId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getChargeItemId(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Currency
    /// </summary>
    public String GetCurrency()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getCurrency(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Location
    /// </summary>
    public String GetLocation()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getLocation(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Authorization number
    /// </summary>
    public String GetAuthNo()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getAuthNo(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Authorization date
    /// </summary>
    public String GetAuthDate()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getAuthDate(this.coinChargeHistoryNum));
    }

    /// <summary>
    /// Row count of the loaded page
    /// </summary>
    public int GetRowCnt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getRowCnt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Total count of entries
    /// </summary>
    public int GetTotalCnt()
    {
        return HSPUnityPluginController.hsp_coinChargeHistory_getTotalCnt(this.coinChargeHistoryNum);
    }

    /// <summary>
    /// Reserved
    /// </summary>
    public String GetReserved()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinChargeHistory_getReserved(this.coinChargeHistoryNum));
    }
}
