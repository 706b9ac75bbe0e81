using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// A per-member key/value store. Dictionaries are split into parallel key and value arrays before
/// being passed to the native side.
/// </summary>
public class HSPMemberDataStorage
{
	/// Saving member data callback.
	public interface HSPSaveMemberDataCB
	{
		void OnMemberDataSave(HSPResult result);
	}


	/// Loading member data callback.
	public interface HSPLoadMemberDataCB
	{
		void OnMemberDataLoad(Dictionary<string, string> dataDic, HSPResult result);

	}

	/// Removing member data callback.
	public interface HSPRemoveMemberDataCB
	{
		void OnMemberDataRemove(HSPResult result);
	}

	public HSPMemberDataStorage()
	{
	}

	/// Save member data from dictionary.
	///
	/// <param name="dataDic">The key-value dictionary</param>
	/// <param name="callback">Refer to HSPMemberDataStorage.HSPSaveMemberDataCB</param>
	public static void SaveMemberData(Dictionary<string, string> dataDic, HSPSaveMemberDataCB callback)
	{
		HSPLog.Debug("Save member data", null, null);

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);

		// keys[i] pairs with values[i]; both arrays are sized from the same Count and filled in
		// the same loop.
		string[] keys = new string[dataDic.Count];
		string[] values = new string[dataDic.Count];

		int arrayIndex = 0;
		foreach (KeyValuePair<string, string> pair in dataDic) {
			keys[arrayIndex] = pair.Key;
			values[arrayIndex] = pair.Value;
			arrayIndex++;
		}
		HSPUnityPluginController.hsp_memberDataStorage_saveMemberData(keys, values, methodCallId);
	}

	/// Load member data from key list.
	///
	/// <param name="keyList">The key list you want to load from</param>
	/// <param name="callback">Refer to HSPMemberDataStorage.HSPLoadMemberDataCB</param>
	public static void LoadMemberData(List<string> keyList, HSPLoadMemberDataCB callback)
	{
		// This debug message says "Save" even though this method loads data.
		HSPLog.Debug("Save member data", null, null);

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);


		// A null keyList throws here, after the callback has already been registered.
		string[] keys = new string[keyList.Count];

		int arrayIndex = 0;
		foreach (string currentKey in keyList) {
			keys[arrayIndex] = currentKey;
			arrayIndex++;
		}
		HSPUnityPluginController.hsp_memberDataStorage_loadMemberData(keys, methodCallId);
	}

	/// Remove member data by key list
	///
	/// <param name="keyList">The key list you want to remove</param>
	/// <param name="callback">Refer to HSPMemberDataStorage.HSPRemoveMemberDataCB</param>
	public static void RemoveMemberData(List<string> keyList, HSPRemoveMemberDataCB callback)
	{
		HSPLog.Debug("Remove member data", null, null);

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
			
		string[] keys = new string[keyList.Count];

		int arrayIndex = 0;
		foreach (string currentKey in keyList) {
			keys[arrayIndex] = currentKey;
			arrayIndex++;
		}
		HSPUnityPluginController.hsp_memberDataStorage_removeMemberData(keys, methodCallId);
	}

	/// Load member data from key list by member no.
	///
	/// <param name="memberNo">The Member no</param>
	/// <param name="keyList">The key list you want to load from</param>
	/// <param name="callback">Refer to HSPMemberDataStorage.HSPLoadMemberDataCB</param>
	public static void LoadMemberDataFromMemberNo(Int64 memberNo, List<string> keyList, HSPLoadMemberDataCB callback)
	{
		HSPLog.Debug(String.Format("Load member data. Member no : {0}", memberNo), null, null);

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);

		string[] keys = new string[keyList.Count];

		int arrayIndex = 0;
		foreach (string currentKey in keyList) {
			keys[arrayIndex] = currentKey;
			arrayIndex++;
		}
		// Loads another member's data by their number; the keys are passed the same way as in
		// LoadMemberData.
		HSPUnityPluginController.hsp_memberDataStorage_loadMemberDataFromMemberNo(memberNo, keys, methodCallId);
	}
}
