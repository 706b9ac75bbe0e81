/*
 * Forwards game reporting calls to the native plugin through HSPUnityPluginController, and logs
 * each one with HSPLog.Debug first. The three report methods with callbacks register the callback
 * with HSPCallbackHandler and pass the returned position to the plugin. The Nelo log calls take no
 * callback and return nothing to the caller.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;

public class HSPBip {
	public interface HSPReportGameMetaInfoCB {
		void OnGameMetaInfoReport(HSPResult result);
	}
	
	public interface HSPReportInflowStepCB {
		void OnInflowStepReport(HSPResult result);
	}
	
	public interface HSPReportConnectedInfoCB {
		void OnConnectedInfoReport(HSPResult result);
	}

	/// <summary>
	/// The numeric values cross to the plugin as plain ints, so reordering or renumbering the
	/// members changes what the native side receives.
	/// </summary>
	public enum HSPNeloLogLevel
	{
		HSP_NELOLOGLEVEL_DEBUG = 0, 
		HSP_NELOLOGLEVEL_INFO = 1, 
		HSP_NELOLOGLEVEL_WARN = 2, 
		HSP_NELOLOGLEVEL_ERROR = 3, 
		HSP_NELOLOGLEVEL_FATAL = 4
	};
	
	public static void ReportGameMetaInfo(string type, Dictionary<string,string> data, HSPReportGameMetaInfoCB callback)
	{
		HSPLog.Debug(string.Format("Report game meta info. Type : {0}", type));
		// The callback is registered before the native call, so its position already exists when
		// the plugin receives it.
		int callbackPos = HSPCallbackHandler.RegisterCallback(callback);
		
		// Keys and values go out as two parallel arrays: index i of key pairs with index i of val,
		// in the dictionary's enumeration order. data must not be null, because Count is read
		// here.
		string[] key = new string[data.Count];
		string[] val = new string[data.Count];
		int cnt = 0;
		foreach (KeyValuePair<string, string> kvp in data) 
		{	
			key[cnt] = kvp.Key;
			val[cnt] = kvp.Value;
			cnt++;
		}
		
		HSPUnityPluginController.hsp_bip_reportGameMetaInfo(type, key, val, callbackPos);
	}
		
	public static void ReportInflowStep(int step, HSPReportInflowStepCB callback) 
	{
		HSPLog.Debug(string.Format("Report inflow step. Step : {0}", step));
		int callbackPos = HSPCallbackHandler.RegisterCallback(callback);
		
		HSPUnityPluginController.hsp_bip_reportInflowStep(step, callbackPos);
	}
	
	public static void ReportConnectedInfo(HSPReportConnectedInfoCB callback) 
	{
		HSPLog.Debug(string.Format("Report connected info"));
		int callbackPos = HSPCallbackHandler.RegisterCallback(callback);
		
		HSPUnityPluginController.hsp_bip_reportConnectedInfo(callbackPos);
	}

	// Send Nelo log - Stability
	public static void ReportNeloStabilityIndex(HSPNeloLogLevel neloLogLevel,
	                                            string stabilityCode,
	                                            string errorCode)
	{
		HSPLog.Debug(string.Format("Report Nelo stability index"));
		
		HSPUnityPluginController.hsp_bip_reportNeloStabilityIndex((int)neloLogLevel, stabilityCode, errorCode);
	}

	public static void ReportNeloLog(HSPNeloLogLevel neloLogLevel,
	                                            string message)
	{
		HSPLog.Debug(string.Format("Report Nelo log"));
		
		HSPUnityPluginController.hsp_bip_reportNeloLogMessage((int)neloLogLevel, message);
	}

	public static void ReportNeloLog(HSPNeloLogLevel neloLogLevel,
	                                 string stabilityCode,
	                                 string message,
	                                 string errorCode,
	                                 string location)
	{
		HSPLog.Debug(string.Format("Report Nelo log"));
		
		HSPUnityPluginController.hsp_bip_reportNeloLog((int)neloLogLevel, stabilityCode, message, errorCode, location);
	}

}
