/*
 * Builds coin operations as native objects and runs them, or queries balances, through
 * HSPUnityPluginController. An HSPCoin wraps an int handle from one of the Create methods; a -1
 * handle becomes null, and Dispose returns the handle to hsp_global_releaseObject.
 * CreateCoinInstance splits a dictionary into string, int and long key/value arrays, and
 * GetCoinDataMap rebuilds the same three groups from the plugin's encoded string.
 * RequestCoinAction runs the wrapped object, while the static reset, migrate and query calls need
 * no instance; each of these reports back through a callback registered with HSPCallbackHandler.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public class HSPCoin : IDisposable
{
	/// <summary>
	/// Native handle passed to every plugin call made on this instance.
	/// </summary>
	private int coinNum = 0;
	
	public HSPCoin(int coinNum)
	{
		this.coinNum = coinNum;
	}
	
	#region IDisposable implementation
	public void Dispose ()
	{
		HSPUnityPluginController.hsp_global_releaseObject(coinNum);
	}
	#endregion
	
	public override string ToString (){
       	return Util.GetSystemString(HSPUnityPluginController.hsp_coin_toString(coinNum));
	}
	
	// Coin Action Callback Interface
	public interface HSPCoinActionCB
	{
		void OnCoinAction(long totalCoinBalance, HSPResult result);
	}
	
	// MigrateCoin Callback Interface
	public interface HSPMigrateCoinCB
	{
		void OnCoinMigration(long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result);
	}
	
	// Query Coin Balance Callback Interface
	public interface HSPQueryCoinBalanceCB
	{
		void OnQueryCoinBalance(long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result);
	}
	
	// Query Coin History Balance Callback Interface
	public interface HSPQueryCoinHistoryCB
	{
		void OnQueryCoinHistory(List<HSPCoinHistory> coinHistoryList, long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result);
	}
	
	public static HSPCoin CreateCoinInstance(Dictionary<string,object> coinDataDictionary){
		List<string> keyStrList = new List<string>();
		List<string> valueStrList = new List<string>();
		List<string> keyIntList = new List<string>();
		List<int> valueIntList = new List<int>();
		List<string> keyLongList = new List<string>();
		List<long> valueLongList = new List<long>();
		
		
		foreach(KeyValuePair<string, object> kvp in coinDataDictionary){
			// Matching is by exact runtime type name, so only string, int and long values are
			// kept. Any other type, such as a short or a double, is silently dropped, and a null
			// value throws NullReferenceException at GetType.
			if(string.Compare(kvp.Value.GetType().ToString(), "System.String") == 0){
				keyStrList.Add(kvp.Key);
				valueStrList.Add((string)kvp.Value);
			}
			else if(string.Compare(kvp.Value.GetType().ToString(), "System.Int32") == 0){
				keyIntList.Add(kvp.Key);
				valueIntList.Add((int)kvp.Value);
			}
			else if(string.Compare(kvp.Value.GetType().ToString(), "System.Int64") == 0){
				keyLongList.Add(kvp.Key);
				valueLongList.Add((long)kvp.Value);
			}
		}
		
		// Each list is copied into an array in order, so index i of a key array pairs with index i
		// of its value array. Example: {"a": 1, "b": "x", "c": 2L} gives keyStrArray ["b"],
		// keyIntArray ["a"] and keyLongArray ["c"].
		string[] keyStrArray = new string[keyStrList.Count];
		int sCnt = 0;
		foreach(string str in keyStrList){
			keyStrArray[sCnt] = str;
			sCnt++;
		}
		
		string[] valueStrArray = new string[valueStrList.Count];
		sCnt = 0;
		foreach(string str in valueStrList){
			valueStrArray[sCnt] = str;
			sCnt++;
		}
		
		string[] keyIntArray = new string[keyIntList.Count];
		sCnt = 0;
		foreach(string str in keyIntList){
			keyIntArray[sCnt] = str;
			sCnt++;
		}
		
		int[] valueIntArray = new int[valueIntList.Count];
		sCnt = 0;
		foreach(int value in valueIntList){
			valueIntArray[sCnt] = value;
			sCnt++;
		}
		
		string[] keyLongArray = new string[keyLongList.Count];
		sCnt = 0;
		foreach(string str in keyLongList){
			keyLongArray[sCnt] = str;
			sCnt++;
		}
		
		long[] valueLongArray = new long[valueLongList.Count];
		sCnt = 0;
		foreach(long value in valueLongList){
			valueLongArray[sCnt] = value;
			sCnt++;
		}
		
		
		int dataInstance = HSPUnityPluginController.hsp_coin_createCoinInstance(keyStrArray, valueStrArray, keyIntArray, valueIntArray, keyLongArray, valueLongArray);
		

		// Only -1 is treated as failure; any other negative value is still wrapped.
		if(dataInstance == -1){
			return null;
		}
		return new HSPCoin(dataInstance);
	}
	
	public Dictionary<string,object> GetCoinDataMap(){
		Dictionary<string,object> coinDataDictionary = new Dictionary<string, object>();
		// The string holds three count-prefixed groups in a fixed order: string pairs, then int
		// pairs, then long pairs, each read with the matching StringBuilder call. A null string
		// gives an empty dictionary.
		string res = Util.GetSystemString(HSPUnityPluginController.hsp_coin_getCoinDataMap(coinNum));
		
		if(res != null) {
			int count=0;
			StringBuilder.GetIntValue(ref res, ref count);
			for(int i=0;i<count;i++){
				string key = string.Empty;
				string val = string.Empty;
				StringBuilder.GetStringValue(ref res, ref key);
				StringBuilder.GetStringValue(ref res, ref val);
				// Dictionary.Add throws ArgumentException when a key repeats, including a key that
				// appears in two different groups.
				coinDataDictionary.Add(key, val);
			}
			
			StringBuilder.GetIntValue(ref res, ref count);
			for(int i=0;i<count;i++){
				string key = string.Empty;
				int val = 0;
				StringBuilder.GetStringValue(ref res, ref key);
				StringBuilder.GetIntValue(ref res, ref val);
				coinDataDictionary.Add(key, val);
			}
			
			StringBuilder.GetIntValue(ref res, ref count);
			for(int i=0;i<count;i++){
				string key = string.Empty;
				long val = 0;
				StringBuilder.GetStringValue(ref res, ref key);
				StringBuilder.GetLongValue(ref res, ref val);
				coinDataDictionary.Add(key, val);
			}
		}
		
		return coinDataDictionary;
	}

	
	public static HSPCoin CreateAddCoin(string coinTypeCode, long amount, string memo){
		
		// The first argument is a fixed constant that callers cannot change; only the coin type,
		// amount and memo come from the parameters.
		int addCoinInstance = HSPUnityPluginController.hsp_coin_createAddCoin(2968, coinTypeCode, amount, memo);

		if(addCoinInstance == -1){
			return null;
		}
		return new HSPCoin(addCoinInstance);
	}

	public static HSPCoin CreateRemoveCoin(string coinTypeCode, string itemTypeCode, long amount, string memo){
		
		int removeCoinInstance = HSPUnityPluginController.hsp_coin_createRemoveCoin(coinTypeCode, itemTypeCode, amount, memo);

		if(removeCoinInstance == -1){
			return null;
		}
		return new HSPCoin(removeCoinInstance);
	}
	
	public static HSPCoin CreateSendCoin(long receiveMemberNo, string coinTypeCode, long amount, string memo){
	
		int sendCoinInstance = HSPUnityPluginController.hsp_coin_createSendCoin(receiveMemberNo, coinTypeCode, amount, memo);
		if(sendCoinInstance == -1){
			return null;
		}
		return new HSPCoin(sendCoinInstance);
	}
	
	/// <summary>
	/// Runs whatever operation this handle was created for; the callback receives the total balance
	/// and an HSPResult.
	/// </summary>
	public void RequestCoinAction(HSPCoinActionCB callback){
		HSPLog.Debug("Request coin action");

		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

		HSPUnityPluginController.hsp_coin_requestCoinAction(coinNum, callbackpos);
	}

	public static void ResetCoin(string coinTypeCode, HSPCoinActionCB callback){
		HSPLog.Debug("Reset coin");
		
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

		HSPUnityPluginController.hsp_coin_resetCoin(coinTypeCode, callbackpos);
	}
	
	public static void MigrateCoin(string coinTypeCode, long balance, HSPMigrateCoinCB callback){
		HSPLog.Debug("Migrate coin");
		
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

		HSPUnityPluginController.hsp_coin_migrateCoin(coinTypeCode, balance, callbackpos);
	}
	
	public static void QueryCoinBalance(string coinTypeCode, HSPQueryCoinBalanceCB callback){
		HSPLog.Debug("Query coin balance");

		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);
		
		HSPUnityPluginController.hsp_coin_queryCoinBalance(coinTypeCode, callbackpos);
	}

	/// <summary>
	/// Takes the same callback type as QueryCoinBalance, so one HSPQueryCoinBalanceCB
	/// implementation can serve both calls.
	/// </summary>
	public static void QueryCachedCoinBalance(string coinTypeCode, HSPQueryCoinBalanceCB callback){
		HSPLog.Debug("Query Cached Coin Balance");

		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_coin_queryCachedCoinBalance(coinTypeCode, callbackpos);
	}
	
	/// <summary>
	/// The arguments go to the plugin unchanged; sequenceOffset and count are not checked here.
	/// </summary>
	public static void QueryCoinHistory(string coinTypeCode, int historyTypeCode, long sequenceOffset, int count, HSPQueryCoinHistoryCB callback){
		HSPLog.Debug("Query coin history");
		
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);
		
		HSPUnityPluginController.hsp_coin_queryCoinHistory(coinTypeCode, historyTypeCode, sequenceOffset, count, callbackpos);
	}
	
}
