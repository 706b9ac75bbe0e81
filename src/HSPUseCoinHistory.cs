using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the Japan coin use history
/// </summary>
public class HSPUseCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinUseHistoryNum = 0;

    public HSPUseCoinHistory(int coinUseHistoryNum)
    {
        this.coinUseHistoryNum = coinUseHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinUseHistoryNum);
    }

    /// <summary>
    /// The entry as text
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_toString(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Pay sequence
    /// </summary>
    public String GetPaySeq()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getPaySeq(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Transaction type
    /// </summary>
    public String GetTrType()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getTrType(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Amount
    /// </summary>
    public long GetPayAmt()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getPayAmt(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Coin balance after the entry
    /// </summary>
    public long GetCoinBal()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getCoinBal(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 1
    /// </summary>
    public long GetChrg1Bal()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getChrg1Bal(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 2
    /// </summary>
    public long GetChrg2Bal()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getChrg2Bal(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 3
    /// </summary>
    public long GetChrg3Bal()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getChrg3Bal(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Balance, bucket 4
    /// </summary>
    public long GetChrg4Bal()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getChrg4Bal(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Payment gateway id
    /// </summary>
    public String GetPgId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getPgId(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Content provider id
    /// </summary>
    public String GetCpId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getCpId(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Memo
    /// </summary>
    public String GetMemo()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getMemo(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Manager id
    /// </summary>
    public String GetMgrId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getMgrId(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Item id
    /// </summary>
    public String GetItemId()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getItemId(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Title
    /// </summary>
    public String GetTitle()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getTitle(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Pay date
    /// </summary>
    public String GetPayDate()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getPayDate(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Cancel flag
    /// </summary>
    public String GetCancelFg()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getCancelFg(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Request document number
    /// </summary>
    public String GetReqDocno()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getReqDocno(this.coinUseHistoryNum));
    }

    /// <summary>
    /// Row count of the loaded page
    /// </summary>
    public int GetRowCnt()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getRowCnt(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Total count of entries
    /// </summary>
    public int GetTotalCnt()
    {
        return HSPUnityPluginController.hsp_coinUseHistory_getTotalCnt(this.coinUseHistoryNum);
    }

    /// <summary>
    /// Reserved
    /// </summary>
    public String GetReserved()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinUseHistory_getReserved(this.coinUseHistoryNum));
    }
}
