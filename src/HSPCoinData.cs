/*
 * Defines request objects for coin charge and coin use and for their histories, plus a
 * handle-based reader for the answer. Each request class is a set of public fields with two
 * methods. GetFormatedString appends the fields one by one through StringBuilder into a single
 * string, and ToString lists them with labels for display. HSPCoinData holds only a native handle:
 * each getter passes it to HSPUnityPluginController and converts returned strings with
 * Util.GetSystemString, and Dispose releases the handle.
 */
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

// Charge Coin
public class HSPChargeCoinData
{
	/// <summary>
	/// GetFormatedString appends the fields in declaration order, so adding or moving a field
	/// shifts every value after it for whatever reads the string.
	/// </summary>
	public string chnl;
	public long memberNo;
	public string pgId;
	public string coinType;
	/// <summary>
	/// payAmt is appended with AddIntValue and memberNo with AddLongValue, so changing either
	/// field's type also changes which Add call is needed.
	/// </summary>
	public int payAmt;
	public string location;
	public string title;
	public string memo;
	public string mgrId;
	public string svcInf;
	public string chkDup;
	public string reserved;
	
	/// <summary>
	/// Starts from an empty string and lets each Add call append through ref, so the order of the
	/// calls is the order in the output. Null fields are passed to AddStringValue as they are.
	/// </summary>
	public string GetFormatedString()
	{
		string sendDataString = string.Empty;
		
		StringBuilder.AddStringValue(ref sendDataString, chnl);
		StringBuilder.AddLongValue(ref sendDataString, memberNo);
		StringBuilder.AddStringValue(ref sendDataString, pgId);
		StringBuilder.AddStringValue(ref sendDataString, coinType);
		StringBuilder.AddIntValue(ref sendDataString, payAmt);
		StringBuilder.AddStringValue(ref sendDataString, location);
		StringBuilder.AddStringValue(ref sendDataString, title);
		StringBuilder.AddStringValue(ref sendDataString, memo);
		StringBuilder.AddStringValue(ref sendDataString, mgrId);
		StringBuilder.AddStringValue(ref sendDataString, svcInf);
		StringBuilder.AddStringValue(ref sendDataString, chkDup);
		StringBuilder.AddStringValue(ref sendDataString, reserved);
		
		return sendDataString;
	}
	
	/// <summary>
	/// For display and logs only: it does not follow the GetFormatedString layout, it uses long
	/// label names, and it separates entries with " , ".
	/// </summary>
	public override string ToString ()
	{
		string temp = string.Empty;

		temp += "Channel : " + chnl + " , ";
		temp += "MemberNo : " + memberNo + " , ";
		temp += "PgId : " + pgId + " , ";
		temp += "CoinType : " + coinType + " , ";
		temp += "PayAmount : " + payAmt + " , ";
		temp += "Location : " + location + " , ";
		temp += "Title : " + title + " , ";
		temp += "Memo : " + memo + " , ";
		temp += "ManagerId : " + mgrId + " , ";
		temp += "ServiceInfo : " + svcInf + " , ";
		temp += "CheckDup : " + chkDup + " , ";
		temp += "Reserved : " + reserved;
		
		return temp;
	}

}

// Use Coin
public class HSPUseCoinData
{
	public string chnl;
	/// <summary>
	/// memberNo is again the only long field and is appended with AddLongValue, while useAmt is an
	/// int.
	/// </summary>
	public long memberNo;
	public string coinType;
	public string cpId;
	public string itemId;
	public int useAmt;
	public string location;
	public string title;
	public string memo;
	public string mgrId;
	public string svcInf;
	public string chkDup;
	public string reserved;

	/// <summary>
	/// Same scheme as HSPChargeCoinData, but coinType comes before cpId and itemId, and useAmt sits
	/// between itemId and location, so this order must be kept separately from the charge class.
	/// </summary>
	public string GetFormatedString()
	{
		string sendDataString = string.Empty;

		StringBuilder.AddStringValue(ref sendDataString, chnl);
		StringBuilder.AddLongValue(ref sendDataString, memberNo);
		StringBuilder.AddStringValue(ref sendDataString, coinType);
		StringBuilder.AddStringValue(ref sendDataString, cpId);
		StringBuilder.AddStringValue(ref sendDataString, itemId);
		StringBuilder.AddIntValue(ref sendDataString, useAmt);
		StringBuilder.AddStringValue(ref sendDataString, location);
		StringBuilder.AddStringValue(ref sendDataString, title);
		StringBuilder.AddStringValue(ref sendDataString, memo);
		StringBuilder.AddStringValue(ref sendDataString, mgrId);
		StringBuilder.AddStringValue(ref sendDataString, svcInf);
		StringBuilder.AddStringValue(ref sendDataString, chkDup);
		StringBuilder.AddStringValue(ref sendDataString, reserved);

		return sendDataString;
	}
	
	public override string ToString ()
	{
		string temp = string.Empty;
		
		temp += "Channel : " + chnl + " , ";
		temp += "MemberNo : " + memberNo + " , ";
		temp += "CoinType : " + coinType + " , ";
		temp += "CpId : " + cpId + " , ";
		temp += "ItemId : " + itemId + " , ";
		temp += "UseAmount : " + useAmt + " , ";
		temp += "Location : " + location + " , ";
		temp += "Title : " + title + ", ";
		temp += "Memo : " + memo + " , ";
		temp += "ManagerId : " + mgrId + " , ";
		temp += "ServiceInfo : " + svcInf + " , ";
		temp += "CheckDup : " + chkDup + " , ";
		temp += "Reserved : " + reserved;
		
		return temp;
	}

}

// Charge Coin History
public class HSPChargeCoinHistoryData
{
	/// <summary>
	/// Both history request classes share one layout: chnl, memberNo, coinType, stDt, edDt, pageNo,
	/// pageSize, an eighth field, then reserved. Only the eighth field differs: excludePgIds here
	/// and itemId in HSPUseCoinHistoryData.
	/// </summary>
	public string chnl;
	public long memberNo;
	public string coinType;
	public string stDt;
	public string edDt;
	/// <summary>
	/// pageNo and pageSize go out as ints and are not range-checked here; stDt and edDt are strings
	/// passed on as given.
	/// </summary>
	public int pageNo;
	public int pageSize;
	public string excludePgIds;
	public string reserved;

	/// <summary>
	/// Produces nine values, which a reader must take in the same order: string, long, string,
	/// string, string, int, int, string, string.
	/// </summary>
	public string GetFormatedString()
	{
		string sendDataString = string.Empty;

		StringBuilder.AddStringValue(ref sendDataString, chnl);
		StringBuilder.AddLongValue(ref sendDataString, memberNo);
		StringBuilder.AddStringValue(ref sendDataString, coinType);
		StringBuilder.AddStringValue(ref sendDataString, stDt);
		StringBuilder.AddStringValue(ref sendDataString, edDt);
		StringBuilder.AddIntValue(ref sendDataString, pageNo);
		StringBuilder.AddIntValue(ref sendDataString, pageSize);
		StringBuilder.AddStringValue(ref sendDataString, excludePgIds);
		StringBuilder.AddStringValue(ref sendDataString, reserved);

		return sendDataString;
	}
	
	/// <summary>
	/// The labels spell out the short field names, for example stDt is shown as StartDate and edDt
	/// as EndDate.
	/// </summary>
	public override string ToString ()
	{
		string temp = string.Empty;
		temp += "Channel : " + chnl + " , ";
		temp += "MemberNo : " + memberNo + " , ";
		temp += "CoinType : " + coinType + " , ";
		temp += "StartDate : " + stDt + " , ";
		temp += "EndDate : " + edDt + " , ";
		temp += "PageNo : " + pageNo + " , ";
		temp += "PageSize : " + pageSize + " , ";
		temp += "ExcludePgIds : " + excludePgIds + " , ";
		temp += "Reserved : " + reserved;
		
		return temp;
	}
}

// Use ConHistory
public class HSPUseCoinHistoryData
{
	public string chnl;
	public long memberNo;
	public string coinType;
	public string stDt;
	public string edDt;
	public int pageNo;
	public int pageSize;
	public string itemId;
	public string reserved;

	/// <summary>
	/// Same layout as HSPChargeCoinHistoryData.GetFormatedString, except that itemId takes the
	/// place of excludePgIds.
	/// </summary>
	public string GetFormatedString()
	{
		string sendDataString = string.Empty;

		StringBuilder.AddStringValue(ref sendDataString, chnl);
		StringBuilder.AddLongValue(ref sendDataString, memberNo);
		StringBuilder.AddStringValue(ref sendDataString, coinType);
		StringBuilder.AddStringValue(ref sendDataString, stDt);
		StringBuilder.AddStringValue(ref sendDataString, edDt);
		StringBuilder.AddIntValue(ref sendDataString, pageNo);
		StringBuilder.AddIntValue(ref sendDataString, pageSize);
		StringBuilder.AddStringValue(ref sendDataString, itemId);
		StringBuilder.AddStringValue(ref sendDataString, reserved);
		
		return sendDataString;
	}
	
	public override string ToString ()
	{
		string temp = string.Empty;
		temp += "Channel : " + chnl + " , ";
		temp += "MemberNo : " + memberNo + " , ";
		temp += "CoinType : " + coinType + " , ";
		temp += "StartDate : " + stDt + " , ";
		temp += "EndDate : " + edDt + " , ";
		temp += "PageNo : " + pageNo + " , ";
		temp += "PageSize : " + pageSize + " , ";
		temp += "ItemId : " + itemId + " , ";
		temp += "Reserved : " + reserved;
		
		return temp;
	}
}

// Coin Data
/// <summary>
/// The answer of a Japan coin charge, use or balance query
/// </summary>
public class HSPCoinData : System.IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinDataNum = 0;

    /// <summary>
    /// Stores the handle as given without checking it; Dispose releases that same handle, and
    /// getters called afterwards still pass it.
    /// </summary>
    public HSPCoinData(int coinDataNum)
    {
        this.coinDataNum = coinDataNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinDataNum);
    }

    /// <summary>
    /// Returns the plugin's long directly, unlike the string getters, which go through
    /// Util.GetSystemString.
    /// </summary>
    public long GetMinusAmt()
    {
        return HSPUnityPluginController.hsp_coinData_getMinusAmt(this.coinDataNum);
    }

    /// <summary>
    /// The answer as text
    /// </summary>
    public override string ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinData_toString(this.coinDataNum));
    }

    /// <summary>
    /// Return code
    /// </summary>
    public string GetRtnCd()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinData_getRtnCd(this.coinDataNum));
    }

    /// <summary>
    /// Pay sequence of the answer
    /// </summary>
    public string GetRtnPaySeq()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinData_getRtnPaySeq(this.coinDataNum));
    }

    /// <summary>
    /// Amount charged, bucket 1
    /// </summary>
    public long GetChrg1Amt()
    {
        // Each bucket getter is a separate plugin call with no caching, so reading all four
        // amounts and all four balances makes eight calls.
        return HSPUnityPluginController.hsp_coinData_getChrg1Amt(this.coinDataNum);
    }

    /// <summary>
    /// Amount charged, bucket 2
    /// </summary>
    public long GetChrg2Amt()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg2Amt(this.coinDataNum);
    }

    /// <summary>
    /// Amount charged, bucket 3
    /// </summary>
    public long GetChrg3Amt()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg3Amt(this.coinDataNum);
    }

    /// <summary>
    /// Amount charged, bucket 4
    /// </summary>
    public long GetChrg4Amt()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg4Amt(this.coinDataNum);
    }

    /// <summary>
    /// Balance, bucket 1
    /// </summary>
    public long GetChrg1Bal()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg1Bal(this.coinDataNum);
    }

    /// <summary>
    /// Balance, bucket 2
    /// </summary>
    public long GetChrg2Bal()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg2Bal(this.coinDataNum);
    }

    /// <summary>
    /// Balance, bucket 3
    /// </summary>
    public long GetChrg3Bal()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg3Bal(this.coinDataNum);
    }

    /// <summary>
    /// Balance, bucket 4
    /// </summary>
    public long GetChrg4Bal()
    {
        return HSPUnityPluginController.hsp_coinData_getChrg4Bal(this.coinDataNum);
    }

    /// <summary>
    /// Minus balance
    /// </summary>
    public long GetMinusBal()
    {
        return HSPUnityPluginController.hsp_coinData_getMinusBal(this.coinDataNum);
    }

    /// <summary>
    /// Reserved
    /// </summary>
    public string GetReserved()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_coinData_getReserved(this.coinDataNum));
    }
}
