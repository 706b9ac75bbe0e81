/*
 * Wraps the native plugin's promotion features as static calls and two handle-based item classes.
 * HSPPromotionInfo and HSPPromotionItem each hold only an int handle issued by the plugin: every
 * getter passes it back to HSPUnityPluginController, and Dispose hands it to
 * hsp_global_releaseObject. CheckPromotion and SendCustomData register a callback with
 * HSPCallbackHandler and pass its position to the plugin, while the other calls return a bool or a
 * handle directly. GetPromotionInfo(HSPShapeType) decodes a list of handles from a string with
 * StringBuilder, and those items are what LaunchPromotion and CompletePromotion accept.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public class HSPCGP {
	public interface HSPCheckPromotionCB{
		void OnCheckPromotion(HSPPromotionState promotionState, HSPResult result);
	}
	public interface HSPCheckPromotionMapCB{
		void OnCheckPromotion(Dictionary<int, int> promotionStateMap, HSPResult hspResult);
	}
	public interface HSPSendCustomDataCB{
		void OnSendCustomData(HSPResult result);
	}
	
	/// <summary>
	/// Handle-based view of the single promotion returned by GetPromotionInfo(). No value is
	/// cached, so each getter makes a fresh plugin call.
	/// </summary>
	public class HSPPromotionInfo : IDisposable{
		private int promotionInfoNum = 0;
		
		public HSPPromotionInfo(int promotionInfoNum){
			this.promotionInfoNum = promotionInfoNum;
		}
		
		#region IDisposable implementation
		/// <summary>
		/// Nothing records that the handle was released, so a getter called after Dispose still
		/// passes the same number to the plugin.
		/// </summary>
		public void Dispose ()
		{
			HSPUnityPluginController.hsp_global_releaseObject(promotionInfoNum);
		}
		#endregion
		
		public override string ToString (){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_toString(promotionInfoNum));
		}
		
		public int GetPromotionId(){
        	return HSPUnityPluginController.hsp_promotionInfo_getPromotionId(promotionInfoNum);
		}
		
		public string GetEventUrl(){
			return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getEventUrl(promotionInfoNum));
		}
		
		public string GetRewardCode(){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getRewardCode(promotionInfoNum));
		}
		
		public int GetRewardValue(){
        	return HSPUnityPluginController.hsp_promotionInfo_getRewardValue(promotionInfoNum);
		}
		
		public string GetBubbleText(){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getBubbleText(promotionInfoNum));
		}
		
		public string GetButtonUrl(){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getButtonUrl(promotionInfoNum));
		}
		
		public string GetPromotionBannerPortUrl(){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl(promotionInfoNum));
		}
		
		public string GetPromotionBannerLandUrl(){
        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl(promotionInfoNum));
		}
		
		// For Install Promotion
		public string GetEventUrl(bool isInstallPromotion){
			// true selects the _install variant of the plugin getter, and false makes the same
			// call as the parameterless overload. The other bool overloads below follow the same
			// pattern.
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getEventUrl_install(promotionInfoNum));
			}else{
				return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getEventUrl(promotionInfoNum));
			}
			
		}

		// For Install Promotion
		public string GetRewardCode(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getRewardCode_install(promotionInfoNum));
			}else{
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getRewardCode(promotionInfoNum));
			}
			
		}

		// For Install Promotion
		public int GetRewardValue(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return HSPUnityPluginController.hsp_promotionInfo_getRewardValue_install(promotionInfoNum);
			}else{
	        	return HSPUnityPluginController.hsp_promotionInfo_getRewardValue(promotionInfoNum);
			}
			
		}
		
		// For Install Promotion
		public string GetBubbleText(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getBubbleText_install(promotionInfoNum));
			}else{
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getBubbleText(promotionInfoNum));
			}
			
		}
		
		// For Install Promotion
		public string GetButtonUrl(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getButtonUrl_install(promotionInfoNum));
			}else{
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getButtonUrl(promotionInfoNum));
			}
		}
		
		// For Install Promotion
		public string GetPromotionBannerPortUrl(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl_install(promotionInfoNum));
			}else{
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl(promotionInfoNum));
			}
		}
		
		// For Install Promotion
		public string GetPromotionBannerLandUrl(bool isInstallPromotion){
			if(isInstallPromotion){
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl_install(promotionInfoNum));
			}else{
	        	return Util.GetSystemString(HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl(promotionInfoNum));
			}
			
		}
		
		public int GetTypeCode(){
        	return HSPUnityPluginController.hsp_promotionInfo_getTypeCode(promotionInfoNum);
		}
	}
	
	#region HSPPromotion Type
	public enum HSPPromotionType{
		PROMOTION = 1,
		REWARD = 2,
		INSTALL_REWARD = 3
	}
	#endregion
	
	#region HSPPromotion State
	public enum HSPPromotionState{
		HSP_CGP_NONE = 0,
		HSP_CGP_PROMOTION_EXISTS = 1,
		HSP_CGP_REWARD_REQUIRED = 2,
		HSP_CGP_PROMOTION_REWARD_EXISTS = 3
	};
	#endregion
	
	# region HSP PromotionItem Class
	/// <summary>
	/// Unlike HSPPromotionInfo, this class returns the plugin's strings as they are, without
	/// Util.GetSystemString. Its handle is also its identity: GetHSPPromotionItemId returns it for
	/// LaunchPromotion and CompletePromotion.
	/// </summary>
	public class HSPPromotionItem : IDisposable{
		private int promotionItemNum = 0;
		
		public HSPPromotionItem(int promotionItemNum){
			this.promotionItemNum = promotionItemNum;
		}
		
		#region IDisposable implementation
		/// <summary>
		/// Releases only this item's handle; each item in a list from
		/// GetPromotionInfo(HSPShapeType) needs its own Dispose call.
		/// </summary>
		public void Dispose (){
			HSPUnityPluginController.hsp_global_releaseObject(promotionItemNum);
		}
		#endregion
		
		public override string ToString (){
        	return HSPUnityPluginController.hsp_promotionItem_toString(promotionItemNum);
		}
		
		/// <summary>
		/// Returns the handle itself rather than a plugin value, unlike GetPromotionId, which asks
		/// the plugin.
		/// </summary>
		public int GetHSPPromotionItemId(){
			return promotionItemNum;
		}
		
		public int GetPromotionId(){
        	return HSPUnityPluginController.hsp_promotionItem_getPromotionId(promotionItemNum);
		}
		
		public int GetPromotionType(){
        	return HSPUnityPluginController.hsp_promotionItem_getPromotionType(promotionItemNum);
		}
		
		public string GetEventUrl(){
        	return HSPUnityPluginController.hsp_promotionItem_getEventUrl(promotionItemNum);
		}
		
		public string GetRewardCode(){
        	return HSPUnityPluginController.hsp_promotionItem_getRewardCode(promotionItemNum);
		}
		
		public int GetRewardValue(){
        	return HSPUnityPluginController.hsp_promotionItem_getRewardValue(promotionItemNum);
		}
		
		public string GetBubbleText(){
        	return HSPUnityPluginController.hsp_promotionItem_getBubbleText(promotionItemNum);
		}
		
		public string GetButtonUrl(){
        	return HSPUnityPluginController.hsp_promotionItem_getButtonUrl(promotionItemNum);
		}
		
		public string GetPromotionBannerPortUrl(){
        	return HSPUnityPluginController.hsp_promotionItem_getPromotionBannerPortUrl(promotionItemNum);
		}
		
		public string GetPromotionBannerLandUrl(){
        	return HSPUnityPluginController.hsp_promotionItem_getPromotionBannerLandUrl(promotionItemNum);
		}
		
		public int GetTypeCode(){
        	return HSPUnityPluginController.hsp_promotionItem_getTypeCode(promotionItemNum);
		}
	}
	#endregion
	#region HSPCGP
	public static bool CheckPromotion(HSPCheckPromotionCB callback) {
		HSPLog.Debug("Check promotion");
		
		// The bool is whatever hsp_cgp_checkPromotion returns, not an HSPPromotionState; a state
		// value reaches the caller only through the callback's OnCheckPromotion parameter.
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

		return HSPUnityPluginController.hsp_cgp_checkPromotion(callbackpos);
		
	}
	
	public static HSPPromotionInfo GetPromotionInfo() {
		HSPLog.Debug("Get promotion");

    	// A negative result becomes null, and 0 and above are wrapped, so 0 counts as a valid
    	// handle.
    	int promotionInfoNum = HSPUnityPluginController.hsp_cgp_getPromotionInfo();
		
		if (promotionInfoNum < 0) {
			return null;
		}
		
		return new HSPPromotionInfo(promotionInfoNum);
	}
	
	public static bool LaunchPromotion() {
		HSPLog.Debug("Launch promotion");
		
		return HSPUnityPluginController.hsp_cgp_launchPromotion();
	}
	
	public static bool CompletePromotion() {
		HSPLog.Debug("Complete promotion");
		
		return HSPUnityPluginController.hsp_cgp_completePromotion();
	}
	
	// For Install Promotion
	public static bool CompletePromotion(bool isInstallPromotion){
		HSPLog.Debug("Complete promotion");
		
		// false makes the same plugin call as the parameterless CompletePromotion().
		if(isInstallPromotion){
	        return HSPUnityPluginController.hsp_cgp_completeInstallPromotion();
		}
		else{
	        return HSPUnityPluginController.hsp_cgp_completePromotion();
		}
	}
	
	public static void SendCustomData(string key, long value, HSPSendCustomDataCB callback){
		HSPLog.Debug(string.Format("Send custom data. Key:{0}, Value:{1}", key, value));
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);
		
	    HSPUnityPluginController.hsp_cgp_sendCustomData(key, value, callbackpos);
	}
	
	/// <summary>
	/// The callback's type decides which overload runs, and so whether hsp_cgp_checkPromotion or
	/// hsp_cgp_checkPromotionMap is called. This variant's callback receives a Dictionary&lt;int,
	/// int&gt; instead of a single state.
	/// </summary>
	public static bool CheckPromotion(HSPCheckPromotionMapCB callback){
		HSPLog.Debug("Check promotion");
		
		int callbackpos = HSPCallbackHandler.RegisterCallback(callback);

		return HSPUnityPluginController.hsp_cgp_checkPromotionMap(callbackpos);
	}
	
	public static List<HSPPromotionItem> GetPromotionInfo(HSPShapeType shapeType){
		HSPLog.Debug (string.Format("Get promotion info. Shape type : {0}", shapeType));
		List<HSPPromotionItem> promotionItemList = new List<HSPPromotionItem>();
		
		// A null string from the plugin makes the method return null, while a string whose count
		// reads as 0 gives an empty list, so callers must handle both cases.
		string res = HSPUnityPluginController.hsp_cgp_getPromotionInfoWithShapeType((int)shapeType);
		if(res != null) {
			int count=0;
			// Each StringBuilder.Get* call consumes a value from the front of res through ref, so
			// the reads must happen in the same order the plugin wrote them.
			StringBuilder.GetIntValue(ref res, ref count);
			// Example: if the first value read is 2, the loop reads two more ints, say 5 and 7,
			// and returns items wrapping handles 5 and 7; each one must be disposed separately.
			for(int i=0;i<count;i++){
				int promotionItemNum=0;
				StringBuilder.GetIntValue(ref res, ref promotionItemNum);
				promotionItemList.Add(new HSPPromotionItem(promotionItemNum));
			}
			
			return promotionItemList;
		}
				
		return null;
	}
	
	/// <summary>
	/// The value is cast to int when sent to the plugin, so these numbers are what the native side
	/// sees.
	/// </summary>
	public enum HSPShapeType
	{
		NORMAL = 0,
		ENDING = 1,
		FREECHARGE = 2
	}
	
	public static bool LaunchPromotion(HSPPromotionItem promotionItem) {
		// Formatting promotionItem calls its ToString, which is itself a plugin call.
		HSPLog.Debug(string.Format("Launch promotion. Promotion item : {0}", promotionItem));
		
		// A null promotionItem gets through the log line, where it prints as empty, but throws
		// NullReferenceException here.
		return HSPUnityPluginController.hsp_cgp_launchPromotion(promotionItem.GetHSPPromotionItemId());
	}
	
	/// <summary>
	/// Takes no item and no callback; the only result is the bool the plugin returns.
	/// </summary>
	public static bool LaunchPromotionListInWeb(){
		HSPLog.Debug(string.Format("Launch promotion list in web"));
		
		return HSPUnityPluginController.hsp_cgp_launchPromotionListInWeb();
		
	}
	
	public static bool CompletePromotion(HSPPromotionItem promotionItem) {
		HSPLog.Debug(string.Format("Complete promotion. Item : {0}", promotionItem));
		
		return HSPUnityPluginController.hsp_cgp_completePromotion(promotionItem.GetHSPPromotionItemId());
	}
	
	/// <summary>
	/// Sends the item's handle to the install-promotion completion call, whereas
	/// CompletePromotion(HSPPromotionItem) sends the same handle to the regular one.
	/// </summary>
	public static bool CompleteInstallPromotion(HSPPromotionItem promotionItem) {
		HSPLog.Debug(string.Format("Complete install promotion. Item : {0}", promotionItem));
		
		return HSPUnityPluginController.hsp_cgp_completeInstallPromotion(promotionItem.GetHSPPromotionItemId());
	}
	# endregion
}
