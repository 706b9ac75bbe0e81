/*
 * Receives result messages for Amigo, UI launcher, Facebook and Twitter requests as single strings
 * and turns each into a typed call on the callback the request registered. Each callback handler
 * reads a callback id from the front of the string, looks the callback up in HSPCallbackHandler
 * and casts it to the type that request expects. Only on a match does it read the rest of the
 * payload, build an HSPResult from a trailing int, log (except the Twitter handlers), invoke the
 * callback and then unregister the id. List payloads carry a count followed by that many
 * fixed-shape entries before the result code. The three UI launcher handlers instead pass an event
 * on to every listener in a shared static set.
 */
using UnityEngine;
using System.Collections.Generic;
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

// HSP API for Android
public partial class HSPUnityPluginController : MonoBehaviour {

	// HSPAmigo - requestSetExtraData
	public void hsp_amigo_requestSetExtraData_onResult(string res) {

		// The callback id is always the first field of res, so it must be read before anything
		// else. Every StringBuilder read takes res by ref, and successive calls return successive
		// fields, so each read depends on the ones before it.
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);

		// The as cast yields null both when nothing is registered under the id and when the
		// registered object is of another callback type. In either case the rest of res is never
		// read, no callback runs and the id is not unregistered.
		HSPAmigo.HSPAmigoCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoCB;
		if (callback != null) {

			int resultValue = 0;
			// This request returns no data, so the result code is the field right after the id.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {

				HSPLog.Debug ("Set extra data success");
			}
			else {

				// {0:x} prints the code in lowercase hexadecimal, so a code of 4098 is logged as
				// 1002. Only the log text differs between the two branches; the callback is
				// invoked either way.
				HSPLog.Debug (string.Format ("Failed to set extra data. Err code : {0:x}", result.GetCode ()));
			}
			
			// The callback is invoked before UnregisterCallback. The id therefore stays registered
			// while OnResult runs, and is released once it returns, so each id serves a single
			// reply.
			callback.OnResult (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - queryExtraData
	public void hsp_amigo_queryExtraData_onReceive(string res) {

		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoQueryExtraDataCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoQueryExtraDataCB;
		if (callback != null) {

			string extraData = null;
			int resultValue = 0;
			// The extra data string comes before the result code in this payload, so these two
			// reads must stay in this order or the string would be parsed as the code and the code
			// as the string.
			StringBuilder.GetStringValue (ref res, ref extraData);
			StringBuilder.GetIntValue (ref res, ref resultValue);

			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query extra data success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query extra data. Err code : {0:x}", result.GetCode ()));
			}
			
			// extraData is handed over whatever the result, so on failure the callback receives
			// whatever the string read produced and should check result first.
			callback.OnReceive (extraData, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - queryRelationsAll
	public void hsp_amigo_queryRelationsAll_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoRelationsCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoRelationsCB;
		if (callback != null) {

			List<HSPAmigo.HSPAmigoRelationInfo> relationInfos = new List<HSPAmigo.HSPAmigoRelationInfo>();
			int size = 0;
			int resultValue = 0;
			// The entry count is read first. When it is 0 or negative the loop body never runs,
			// and an empty list reaches the callback.
			StringBuilder.GetIntValue(ref res, ref size);

			// Each entry is seven fields in fixed order: string, long, long, int, long, string,
			// string. With size 2, fourteen reads happen here before the result code. Changing
			// this order or the field count on one side only would shift every later read,
			// including the result code.
			for(int i=0; i<size; i++) {

				string groudId = null;
				long memberNo = 0;
				long opponentMemberNo = 0;
				int code = 0;
				long socialPoint = 0;
				string extraData = null;
				string regDate = null;
				StringBuilder.GetStringValue(ref res, ref groudId);
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
				StringBuilder.GetIntValue(ref res, ref code);
				StringBuilder.GetLongValue(ref res, ref socialPoint);
				StringBuilder.GetStringValue(ref res, ref extraData);
				StringBuilder.GetStringValue(ref res, ref regDate);

				HSPAmigo.HSPAmigoRelationInfo relationInfo = new HSPAmigo.HSPAmigoRelationInfo();
				relationInfo.GroudId = groudId;
				relationInfo.MemberNo = memberNo;
				relationInfo.OpponentMemberNo = opponentMemberNo;
				// The int is cast straight to RelationCode. C# does not check the value against
				// the enum's defined members, so unknown codes pass through unchanged.
				relationInfo.Code = (HSPAmigo.RelationCode) code;
				relationInfo.SocialPoint = socialPoint;
				relationInfo.ExtraData = extraData;
				relationInfo.RegDate = regDate;

				relationInfos.Add(relationInfo);
			}

			// The result code trails all entries, so it can only be read once the loop has
			// consumed exactly size entries.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query relation all success");
				// This logs the count sent in the payload, which equals relationInfos.Count
				// because the loop adds one entry per iteration.
				HSPLog.Debug (string.Format ("Relation info count : {0}", size));
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query relation all. Err code : {0:x}", result.GetCode ()));
			}
			
			// The list is passed even on failure, holding however many entries the count
			// announced.
			callback.OnReceive (relationInfos, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - requestSetFollowers
	public void hsp_amigo_requestSetFollowers_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoRelationResultCB;
		if (callback != null) {

			List<HSPAmigo.HSPAmigoRelationResult> relationResults = new List<HSPAmigo.HSPAmigoRelationResult>();
			int size = 0;
			int resultValue = 0;
			// Relation result payloads are a count, then three fields per entry (long, long, int),
			// then the result code. The same layout is parsed by the dismissFollowers,
			// blockProposalMates and cancelBlockMates handlers below.
			StringBuilder.GetIntValue(ref res, ref size);

			for(int i=0; i<size; i++) {

				long memberNo = 0;
				long opponentMemberNo = 0;
				int resultType = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
				StringBuilder.GetIntValue(ref res, ref resultType);

				HSPAmigo.HSPAmigoRelationResult relationResult = new HSPAmigo.HSPAmigoRelationResult();
				relationResult.MemberNo = memberNo;
				relationResult.OpponentMemberNo = opponentMemberNo;
				// As with RelationCode, the int becomes a RelationResultType without range
				// checking.
				relationResult.Result = (HSPAmigo.RelationResultType) resultType;

				relationResults.Add(relationResult);
			}
			
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Set followers success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to set followers. Err code : {0:x}", result.GetCode ()));
			}
			
			// One RelationResult per entry in the order received, so a caller can match results to
			// its request only by MemberNo and OpponentMemberNo, not by position guarantees made
			// here.
			callback.OnReceive (relationResults, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - dismissFollowers
	public void hsp_amigo_dismissFollowers_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoRelationResultCB;
		if (callback != null) {

			List<HSPAmigo.HSPAmigoRelationResult> relationResults = new List<HSPAmigo.HSPAmigoRelationResult>();
			int size = 0;
			int resultValue = 0;
			// Same count-then-entries layout as requestSetFollowers; only the callback id and the
			// log text differ.
			StringBuilder.GetIntValue(ref res, ref size);
			
			for(int i=0; i<size; i++) {
				
				long memberNo = 0;
				long opponentMemberNo = 0;
				int resultType = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
				StringBuilder.GetIntValue(ref res, ref resultType);
				
				HSPAmigo.HSPAmigoRelationResult relationResult = new HSPAmigo.HSPAmigoRelationResult();
				relationResult.MemberNo = memberNo;
				relationResult.OpponentMemberNo = opponentMemberNo;
				relationResult.Result = (HSPAmigo.RelationResultType) resultType;
				
				relationResults.Add(relationResult);
			}

			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Dismiss followers success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to dismiss followers. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (relationResults, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - queryFollowingCount
	public void hsp_amigo_queryFollowingCount_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		// HSPAmigoMatesCountCB is shared with the mates limit count reply below; both deliver one
		// long plus the result.
		HSPAmigo.HSPAmigoMatesCountCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoMatesCountCB;
		if (callback != null) {

			long followingCount = 0;
			int resultValue = 0;
			// The count is a long and is read before the int result code, matching the payload
			// order.
			StringBuilder.GetLongValue(ref res, ref followingCount);
			StringBuilder.GetIntValue (ref res, ref resultValue);

			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query following count success");
				HSPLog.Debug (string.Format ("Following count : {0}", followingCount));
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query following count. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (followingCount, result);
			HSPCallbackHandler.UnregisterCallback(callbackId);
		}
	}

	// HSPAmigo - queryFollowingList
	public void hsp_amigo_queryFollowingList_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoMatesCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoMatesCB;
		if (callback != null) {

			List<long> followingList = new List<long>();
			int size = 0;
			int resultValue = 0;
			// Each entry here is a single long member number, so size 3 means three long reads
			// followed by the result code.
			StringBuilder.GetIntValue(ref res, ref size);

			for(int i=0; i<size; i++) {

				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				followingList.Add(memberNo);
			}

			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query following list success");
				// The logged number is the announced count, which equals followingList.Count after
				// the loop.
				HSPLog.Debug (string.Format ("Member no count : {0}", size));
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query following list. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (followingList, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - queryMatesLimitCount
	public void hsp_amigo_queryMatesLimitCount_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoMatesCountCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoMatesCountCB;
		if (callback != null) {

			long matesLimitCount = 0;
			int resultValue = 0;
			// Same long-then-int layout as queryFollowingCount, delivered to the same callback
			// type.
			StringBuilder.GetLongValue(ref res, ref matesLimitCount);
			StringBuilder.GetIntValue(ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query mates limit count success");
				HSPLog.Debug (string.Format ("Mates limit count : {0}", matesLimitCount));
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query mates limit count. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (matesLimitCount, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - blockProposalMates
	public void hsp_amigo_blockProposalMates_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoRelationResultCB;
		if (callback != null) {
			
			List<HSPAmigo.HSPAmigoRelationResult> relationResults = new List<HSPAmigo.HSPAmigoRelationResult>();
			int size = 0;
			int resultValue = 0;
			// Parsed with the same three-field entry layout as the follower handlers above.
			StringBuilder.GetIntValue(ref res, ref size);

			for(int i=0; i<size; i++) {

				long memberNo = 0;
				long opponentMemberNo = 0;
				int resultType = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
				StringBuilder.GetIntValue(ref res, ref resultType);
				
				HSPAmigo.HSPAmigoRelationResult relationResult = new HSPAmigo.HSPAmigoRelationResult();
				relationResult.MemberNo = memberNo;
				relationResult.OpponentMemberNo = opponentMemberNo;
				relationResult.Result = (HSPAmigo.RelationResultType) resultType;
				
				relationResults.Add(relationResult);
			}

			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Block proposal mates success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to block proposal mates. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (relationResults, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - cancelBlockMates
	public void hsp_amigo_cancelBlockMates_onReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoRelationResultCB;
		if (callback != null) {
			
			List<HSPAmigo.HSPAmigoRelationResult> relationResults = new List<HSPAmigo.HSPAmigoRelationResult>();
			int size = 0;
			int resultValue = 0;
			// Identical parsing to blockProposalMates; only the callback id and the log text
			// differ.
			StringBuilder.GetIntValue(ref res, ref size);
			
			for(int i=0; i<size; i++) {
				
				long memberNo = 0;
				long opponentMemberNo = 0;
				int resultType = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
				StringBuilder.GetIntValue(ref res, ref resultType);
				
				HSPAmigo.HSPAmigoRelationResult relationResult = new HSPAmigo.HSPAmigoRelationResult();
				relationResult.MemberNo = memberNo;
				relationResult.OpponentMemberNo = opponentMemberNo;
				relationResult.Result = (HSPAmigo.RelationResultType) resultType;
				
				relationResults.Add(relationResult);
			}

			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Cancel block mates success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to cancel block mates. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnReceive (relationResults, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPAmigo - requestAutoAddMates
	public void hsp_amigo_requestAutoAddMates_onResult(string res) {

		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPAmigo.HSPAmigoCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPAmigo.HSPAmigoCB;
		if (callback != null) {

			int resultValue = 0;
			// No data precedes the result code, as in requestSetExtraData.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Auto add mates success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to add mates automatically. Err code : {0:x}", result.GetCode ()));
			}

			callback.OnResult(result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPUiLauncher - uiEventListener onShow
	public void hsp_uiLauncher_uiEventListener_onShow(string res) {

		// UI events carry no callback id and res is not read. Every listener in the shared set is
		// notified in the set's enumeration order, and none is removed, so listeners keep
		// receiving later events.
		foreach(HSPUiLauncher.HSPUiEventListener lis in HSPEventListener.sUiEventListnerSet){
			lis.OnShow();
		}
	}

	// HSPUiLauncher - uiEventListener onHide
	public void hsp_uiLauncher_uiEventListener_onHide(string res) {

		// Same broadcast as onShow, calling OnHide on each registered listener.
		foreach(HSPUiLauncher.HSPUiEventListener lis in HSPEventListener.sUiEventListnerSet){
			lis.OnHide();
		}
	}

	// HSPUiLauncher - uiEventListener onClose
	public void hsp_uiLauncher_uiEventListener_onClose(string res) {

		// Same broadcast again, calling OnClose on each registered listener.
		foreach(HSPUiLauncher.HSPUiEventListener lis in HSPEventListener.sUiEventListnerSet){
			lis.OnClose();
		}
	}

	// HSPFacebook - login
	public void hsp_facebook_login_onLogin(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookLoginCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookLoginCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Facebook login carries only a result code after the id, like the other single-result
			// Facebook handlers below.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Login success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to login. Err code : {0:x}", result.GetCode ()));
			}
			
			// As elsewhere, the id is released only after OnLogin returns.
			callback.OnLogin (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);	
		}
	}

	// HSPFacebook - logout
	public void hsp_facebook_logout_onLogout(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookLogoutCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookLogoutCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Payload layout is id then result code, the same as login.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Logout success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to logout. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnLogout (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - verifyAuthentication
	public void hsp_facebook_verifyAuthentication_onAuthenticationVerify(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookVerifyAuthenticationCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookVerifyAuthenticationCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Only a result code follows the id; the verification outcome is conveyed entirely
			// through HSPResult.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);

			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Verify authentication success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to verify authentication. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnAuthenticationVerify (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - feed
	public void hsp_facebook_feed_onFeed(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookFeedCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookFeedCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Single result code after the id, parsed the same way as login.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Feed success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to feed. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnFeed (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - uploadScreenShot
	public void hsp_facebook_uploadScreenShot_onImageUpload(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookUploadScreenShotCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookUploadScreenShotCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Same id-then-result layout; the callback type differs from uploadImagePath even
			// though both call OnImageUpload.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Upload screenshot success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to upload screenshot. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnImageUpload (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - uploadImagePath
	public void hsp_facebook_uploadImagePath_onImageUpload(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookUploadImageCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookUploadImageCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Looked up as HSPFacebookUploadImageCB, so a screenshot callback registered under
			// this id would fail the cast and be skipped.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Upload image success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to upload image. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnImageUpload (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - feedByUI
	public void hsp_facebook_feedByUI_onFeed(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookFeedByUICB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookFeedByUICB;
		if (callback != null) {
			
			int resultValue = 0;
			// The by-UI variants have their own callback types, so each reply must arrive at the
			// handler matching the request that registered it.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Feed by UI success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to feed by UI. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnFeed (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - uploadSreenShotByUI
	public void hsp_facebook_uploadSreenShotByUI_onImageUpload(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookUploadScreenShotByUICB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookUploadScreenShotByUICB;
		if (callback != null) {
			
			int resultValue = 0;
			// Parsed exactly like uploadScreenShot, but cast to the by-UI callback type.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Upload screenshot by UI success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to upload screenshot by UI. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnImageUpload (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - uploadImagePathByUI
	public void hsp_facebook_uploadImagePathByUI_onImageUpload(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookUploadImageByUICB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookUploadImageByUICB;
		if (callback != null) {
			
			int resultValue = 0;
			// Parsed like uploadImagePath, cast to the by-UI callback type.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Upload image by UI success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to upload image by UI. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnImageUpload (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - requestUserName
	public void hsp_facebook_requestUserName_onUserNameReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookRequestUserNameCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookRequestUserNameCB;
		if (callback != null) {
			
			// Starts as string.Empty rather than null, unlike extraData in queryExtraData. The
			// name string precedes the result code in the payload.
			string facebookName = string.Empty;
			int resultValue = 0;
			StringBuilder.GetStringValue (ref res, ref facebookName);
			StringBuilder.GetIntValue (ref res, ref resultValue);

			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Request user name success");
				HSPLog.Debug (string.Format ("User name : {0}", facebookName));
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to request user name. Err code : {0:x}", result.GetCode ()));
			}
			
			// The name is passed on failure as well, so callers should check result before using
			// it.
			callback.OnUserNameReceive (facebookName, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - queryHSPMemberNos
	public void hsp_facebook_queryHSPMemberNos_onHSPMemberNosReceive(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookQueryHSPMemberNosCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookQueryHSPMemberNosCB;
		if (callback != null) {
			
			List<HSPFacebookProfile> profiles = new List<HSPFacebookProfile>();
			int size = 0;
			int resultValue = 0;
			// The count is followed by one int per profile and then the result code.
			StringBuilder.GetIntValue(ref res, ref size);
			
			for(int i=0; i<size; i++) {
				
				int facebookProfileNum = 0;
				StringBuilder.GetIntValue(ref res, ref facebookProfileNum);
				
				// Each profile is built from that single int alone; its Facebook id and member
				// number are then read back through the profile's getters for logging.
				HSPFacebookProfile facebookProfile = new HSPFacebookProfile(facebookProfileNum);
				
				profiles.Add(facebookProfile);
			}
			
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Query HSP member no success");
				
				// The log text is built by concatenation, one line per profile, so it grows with
				// the number of profiles.
				string profileLog = string.Empty;
				foreach(HSPFacebookProfile profile in profiles) {
					profileLog += string.Format("Facebook ID : {0}, Member no : {1}\n", profile.GetFacebookId(), profile.GetMemberNo());
				}
				
				// string.Format always yields non-empty text here, so profileLog is non-empty
				// exactly when at least one profile was received; an empty reply logs nothing
				// extra.
				if(!string.IsNullOrEmpty(profileLog)) {
					HSPLog.Debug(profileLog);
				}
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to query HSP member no. Err code : {0:x}", result.GetCode ()));
			}
			
			// Profiles are passed in payload order, even on failure.
			callback.OnHSPMemberNosReceive (profiles, result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPFacebook - sendAppRequest
	public void hsp_facebook_sendAppRequest_onAppRequestSend(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPFacebook.HSPFacebookSendAppRequestCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPFacebook.HSPFacebookSendAppRequestCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Only a result code follows the id.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			if (result.IsSuccess ()) {
				
				HSPLog.Debug ("Send AppRequest success");
			}
			else {
				
				HSPLog.Debug (string.Format ("Failed to send AppRequest. Err code : {0:x}", result.GetCode ()));
			}
			
			callback.OnAppRequestSend (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPTwitter - login
	public void hsp_twitter_login_onLogin(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		// The Twitter handlers parse the same id-then-result layout as their Facebook counterparts
		// but write no debug log on either outcome.
		HSPTwitter.HSPTwitterLoginCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPTwitter.HSPTwitterLoginCB;
		if (callback != null) {
			
			int resultValue = 0;
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			// The result is passed unchanged; success and failure take the same path.
			callback.OnLogin (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);	
		}
	}

	// HSPTwitter - logout
	public void hsp_twitter_logout_onLogout(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPTwitter.HSPTwitterLogoutCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPTwitter.HSPTwitterLogoutCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Same single-result layout as Twitter login.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			callback.OnLogout (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPTwitter - verifyAuthentication
	public void hsp_twitter_verifyAuthentication_onAuthenticationVerify(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPTwitter.HSPTwitterVerifyAuthenticationCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPTwitter.HSPTwitterVerifyAuthenticationCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Same single-result layout, delivered through OnAuthenticationVerify.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			callback.OnAuthenticationVerify (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}

	// HSPTwitter - feed
	public void hsp_twitter_feed_onFeed(string res) {
		
		int callbackId = -1;
		StringBuilder.GetIntValue (ref res, ref callbackId);
		
		HSPTwitter.HSPTwitterFeedCB callback = HSPCallbackHandler.GetCallback (callbackId) as HSPTwitter.HSPTwitterFeedCB;
		if (callback != null) {
			
			int resultValue = 0;
			// Same single-result layout; the callback receives only the HSPResult and the id is
			// then released.
			StringBuilder.GetIntValue (ref res, ref resultValue);
			HSPResult result = new HSPResult (resultValue);
			
			callback.OnFeed (result);
			HSPCallbackHandler.UnregisterCallback (callbackId);
		}
	}


}
