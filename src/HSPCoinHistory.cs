using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the coin history
/// </summary>
public class HSPCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinHistoryNum = 0;

    public HSPCoinHistory(int coinHistoryNum)
    {
        this.coinHistoryNum = coinHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinHistoryNum);
    }

    /// <summary>
    /// The entry as text
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_toString(this.coinHistoryNum));
    }

    /// <summary>
    /// Sequence number of the entry
    /// </summary>
    public long GetSequence()
    {
        return HSPUnityPluginController.hsp_coinHistory_getSequence(this.coinHistoryNum);
    }

    /// <summary>
    /// Check sum of the entry
    /// </summary>
    public String GetCheckSum()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getCheckSum(this.coinHistoryNum));
    }

    /// <summary>
    /// Game number
    /// </summary>
    public int GetGameNo()
    {
        return HSPUnityPluginController.hsp_coinHistory_getGameNo(this.coinHistoryNum);
    }

    /// <summary>
    /// Member number whose balance changed
    /// </summary>
    public long GetMemberNo()
    {
        return HSPUnityPluginController.hsp_coinHistory_getMemberNo(this.coinHistoryNum);
    }

    /// <summary>
    /// Coin type code
    /// </summary>
    public String GetCoinTypeCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getCoinTypeCode(this.coinHistoryNum));
    }

    /// <summary>
    /// Item type code
    /// </summary>
    public String GetItemTypeCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getItemTypeCode(this.coinHistoryNum));
    }

    /// <summary>
    /// Amount of the change
    /// </summary>
    public long GetAmount()
    {
        return HSPUnityPluginController.hsp_coinHistory_getAmount(this.coinHistoryNum);
    }

    /// <summary>
    /// Total coin balance after the change
    /// </summary>
    public long GetTotalCoinBalance()
    {
        return HSPUnityPluginController.hsp_coinHistory_getTotalCoinBalance(this.coinHistoryNum);
    }

    /// <summary>
    /// Member number of the sender
    /// </summary>
    public long GetSenderMemberNo()
    {
        return HSPUnityPluginController.hsp_coinHistory_getSenderMemberNo(this.coinHistoryNum);
    }

    /// <summary>
    /// Country code
    /// </summary>
    public String GetCountryCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getCountryCode(this.coinHistoryNum));
    }

    /// <summary>
    /// Reason type code
    /// </summary>
    public int GetReasonTypeCode()
    {
        return HSPUnityPluginController.hsp_coinHistory_getReasonTypeCode(this.coinHistoryNum);
    }

    /// <summary>
    /// Memo
    /// </summary>
    public String GetMemo()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getMemo(this.coinHistoryNum));
    }

    /// <summary>
    /// Sequence number of the refunded entry
    /// </summary>
    public long GetRefundSequence()
    {
        return HSPUnityPluginController.hsp_coinHistory_getRefundSequence(this.coinHistoryNum);
    }

    /// <summary>
    /// Register time
    /// </summary>
    public long GetRegisterTime()
    {
        return HSPUnityPluginController.hsp_coinHistory_getRegisterTime(this.coinHistoryNum);
    }

    /// <summary>
    /// Reserved
    /// </summary>
    public String GetReserved()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinHistory_getReserved(this.coinHistoryNum));
    }
}
