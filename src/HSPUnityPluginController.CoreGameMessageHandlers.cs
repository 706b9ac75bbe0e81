/*
 * Unpacks reply strings from the native layer into typed values and hands them to the game's
 * callbacks and listeners. Request handlers read a function id first and look up the callback
 * registered under it in HSPCallbackHandler, cast to the expected callback type. They then read
 * the remaining fields in the order the sender wrote them, wrap the status code in HSPResult, log,
 * call the callback and unregister the id. Event handlers read no id; they build their payload, if
 * any, and pass it to each listener in the matching HSPEventListener collection. Each read passes
 * res by reference, so reads must stay in wire order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

/// <summary>
/// Native(Android/iOS)からUnity呼びだされる関数
/// </summary>
public partial class HSPUnityPluginController : MonoBehaviour
{
	//
	// CallbackHandlerで登録したコールバック関数を実行
	//

	//----------------------------------HSPCore----------------------------

	public void hsp_core_withdrawAccount_onAccountWithdraw (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		// The function id is the first field of every request reply here; it is the key the
		// request was registered under and selects which callback receives the rest of the
		// message.
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		// The as cast yields null both when nothing is registered under the id and when the
		// registered object is of another callback type; either way the block below is skipped, no
		// further fields are read and the registry is left untouched.
		HSPCore.HSPWithdrawAccountCB callback = HSPCallbackHandler.GetCallback (functionIdHash) as HSPCore.HSPWithdrawAccountCB;

		if (callback != null) {
			int code = 0;
			// The status code is the second and last field of this reply, read only once a
			// callback has been found.
			StringBuilder.GetIntValue(ref res, ref code);

			// HSPResult wraps the raw code; IsSuccess decides only which debug line is written,
			// and the callback receives the result either way and has to check it itself.
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Withdraw account success");
			} else {
				// The {0:x} format prints the code as lowercase hexadecimal: a code of 255 logs as
				// ff, and a negative code such as -1 logs as its 32-bit two's complement,
				// ffffffff.
				HSPLog.Debug(string.Format("Failed to withdraw account. Err code : {0:x}", result.GetCode()));
			}
			// The callback runs before the id is unregistered, so if it throws, the unregister
			// call below is not reached and the entry stays in HSPCallbackHandler.
			callback.OnAccountWithdraw(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	/// <summary>
	/// Same shape as the withdraw handler: function id, then a status code, with nothing else in
	/// the reply.
	/// </summary>
	public void hsp_core_requestMappingToAccount_onIdpIDMap (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPCore.HSPRequestMappingToAccountCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPCore.HSPRequestMappingToAccountCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Mapping to account success");
			} else {
				HSPLog.Debug(string.Format("Failed to map to account. Err code : {0:x}", result.GetCode()));
			}
			callback.OnIdpIDMap(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------Mapping Overwrite ------------------
	public void hsp_core_requestMappingToAccountByTypeOverwrite_onIdpIDMap (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPCore.HSPReMappingAndMemberNoCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPCore.HSPReMappingAndMemberNoCB;
		
		if (callback != null) {
			// The overwrite reply carries one more field than plain mapping: the previous member
			// number, a 64-bit value that sits between the function id and the status code.
			long previousMemberNo = 0;
			int code = 0;
			// The long is read before the code because that is the wire order; reading the code
			// first would take the member number's field as the code.
			StringBuilder.GetLongValue(ref res, ref previousMemberNo);
			StringBuilder.GetIntValue(ref res, ref code);

			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Mapping to account success");
				HSPLog.Debug(string.Format("Previous member no : {0}", previousMemberNo));
			} else {
				HSPLog.Debug(string.Format("Failed to map to account. Err code : {0:x}", result.GetCode()));
			}
			// The previous member number is passed whatever the result, so on failure it holds
			// whatever the sender put in that field.
			callback.OnIdpIDMap(result, previousMemberNo);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	//----------------------------------requestServerTime------------------
	public void hsp_core_requestServerUTC_onServerUTCReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		// Looked up the same way as the other request handlers; when no matching callback is
		// found, the time string below is never parsed and nothing can throw.
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPCore.HSPRequestServerUTCCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPCore.HSPRequestServerUTCCB;
		
		if (callback != null) {
			// Wire order for this reply is function id, time string, then status code.
			string timeStr = string.Empty;
			int code = 0;
			StringBuilder.GetStringValue(ref res, ref timeStr);
			StringBuilder.GetIntValue(ref res, ref code);

			DateTime serverTime = new DateTime();
			// ParseExact runs before the result is checked and throws FormatException on any
			// string that is not exactly 14 digits in this pattern. That includes an empty string,
			// so a failure reply must still carry a valid time, or the callback is never called. The
			// invariant culture reads the Gregorian year, and the resulting DateTime has Kind
			// Unspecified even though the value is UTC.
			serverTime = DateTime.ParseExact(timeStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Request server time success");
				// Formatting serverTime through {0} uses the current culture's date pattern, so
				// the logged text can differ from the fourteen-digit form that was received.
				HSPLog.Debug(string.Format("Server time(UTC) : {0}", serverTime));
			} else {
				HSPLog.Debug(string.Format("Failed to request server time. Err code : {0:x}", result.GetCode()));
			}
			callback.OnServerUTCReceive(serverTime, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------requestChangeGuestMemberNo------------------
	public void hsp_core_requestChangeGuestMemberNo_onChangeGuestMemberNoReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		// Function id then code, nothing more.
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPCore.HSPRequestChangeGuestMemberNoCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPCore.HSPRequestChangeGuestMemberNoCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Change Guest member no success");
			} else {
				HSPLog.Debug(string.Format("Failed to change Guest member no. Err code : {0:x}", result.GetCode()));
			}
			callback.OnChangeGuestMemberNo(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}


	//----------------------------------AfterLogin------------------
	public void hsp_core_addAfterLoginListener_onAfterLogin (string res)
	{
		// Event handlers take no function id and ignore res; each listener in
		// afterLoginListenerList is called in the collection's enumeration order, and an exception
		// from one listener ends the loop before the remaining listeners are reached.
		foreach (HSPCore.HSPAfterLoginListener listener in HSPEventListener.afterLoginListenerList) {
			listener.OnAfterLogin();
		}
	}
	
	//----------------------------------AfterLogout------------------
	public void hsp_core_addAfterLogoutListener_onAfterLogout (string res)
	{
		// Same pattern as the after-login handler, over afterLogoutListenerList; res is ignored.
		foreach (HSPCore.HSPAfterLogoutListener listener in HSPEventListener.afterLogoutListenerList) {
			listener.OnAfterLogout();
		}
	}

	//----------------------------------AfterResetAccount------------------
	public void hsp_core_addAfterResetAccountListener_onAfterResetAccount (string res)
	{
		// Same pattern over afterResetAccountListenerList.
		foreach (HSPCore.HSPAfterResetAccountListener listener in HSPEventListener.afterResetAccountListenerList) {
			listener.OnAfterResetAccount();
		}
	}

	//----------------------------------AfterMappingToAccount------------------
	public void hsp_core_addAfterMappingToAccountListener_onAfterMappingToAccount (string res)
	{
		// Same pattern over afterMappingToAccountListenerList.
		foreach (HSPCore.HSPAfterMappingToAccountListener listener in HSPEventListener.afterMappingToAccountListenerList) {
			listener.OnAfterMappingToAccount();
		}
	}
	//----------------------------------BeforeLogin------------------
	public void hsp_core_addBeforeLoginListener_onBeforeLogin (string res)
	{
		// The before-event handlers iterate the sReceive...ListenerSet collections, not the
		// ...ListenerList collections used by the after-event handlers, so a listener is reached
		// here only if it was added to the matching set.
		foreach (HSPCore.HSPBeforeLoginListener listener in HSPEventListener.sReceiveBeforeLoginListenerSet) {
			listener.OnBeforeLogin();
		}
	}

	//----------------------------------BeforeLogout------------------
	public void hsp_core_addBeforeLogoutListener_onBeforeLogout (string res)
	{
		// Same pattern as before-login, over sReceiveBeforeLogoutListenerSet.
		foreach (HSPCore.HSPBeforeLogoutListener listener in HSPEventListener.sReceiveBeforeLogoutListenerSet) {
			listener.OnBeforeLogout();
		}
	}

	//----------------------------------BeforeResetAccount------------------
	public void hsp_core_addBeforeResetAccountListener_onBeforeResetAccount (string res)
	{
		foreach (HSPCore.HSPBeforeResetAccountListener listener in HSPEventListener.sReceiveBeforeResetAccountListenerSet) {
			listener.OnBeforeResetAccount();
		}
	}
	
	//----------------------------------BeforeMappingToAccount------------------
	public void hsp_core_addBeforeMappingToAccountListener_onBeforeMappingToAccount (string res)
	{
		// Same pattern over sReceiveBeforeMappingToAccountListenerSet; no payload is read.
		foreach (HSPCore.HSPBeforeMappingToAccountListener listener in HSPEventListener.sReceiveBeforeMappingToAccountListenerSet) {
			listener.OnBeforeMappingToAccount();
		}
	}

	//----------------------------------Game----------------------------

	public void hsp_game_loadGames_onGamesLoad (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGame.HSPLoadGamesCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGame.HSPLoadGamesCB;
		
		if (callback != null) {
			List<HSPGame> gameList = new List<HSPGame>();
			int gameListSize = 0;
			int code = 0;
			// The list layout is a count, then that many game hashes, then the status code.
			StringBuilder.GetIntValue(ref res, ref gameListSize);
			// A count of zero or less runs no iterations, giving an empty list, and the next field
			// is read as the code.
			for (int i = 0; i < gameListSize; i++) {
				int gameHash = 0;
				StringBuilder.GetIntValue(ref res, ref gameHash);
				// Each HSPGame is built from one int hash sent by the native side rather than from
				// full game data; list order follows wire order.
				HSPGame game = new HSPGame(gameHash);
				gameList.Add(game);
			}
			// The code is read after the whole list, so a count that does not match the number of
			// hashes sent shifts this read onto the wrong field.
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Load games success");
			} else {
				HSPLog.Debug(string.Format("Failed to load games. Err code : {0:x}", result.GetCode()));
			}
			// On failure the callback still gets the list, holding whatever entries were sent.
			callback.OnGamesLoad(gameList, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------GameLog-------------------------

	public void hsp_gameLog_loadGameLogs_onGameLogsLoad (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGameLog.HSPLoadGameLogsCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameLog.HSPLoadGameLogsCB;
		
		if (callback != null) {
			List<HSPGameLog> gameLogList = new List<HSPGameLog>();
			int gameLogListSize = 0;
			int code = 0;
			// Game logs use the same count, hashes, code layout as games, each entry built from
			// one int hash.
			StringBuilder.GetIntValue(ref res, ref gameLogListSize);
			for (int i = 0; i < gameLogListSize; i++) {
				int gameLogHash = 0;
				StringBuilder.GetIntValue(ref res, ref gameLogHash);
				HSPGameLog gameLog = new HSPGameLog(gameLogHash);
				gameLogList.Add(gameLog);
			}
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Load game log success");
			} else {
				HSPLog.Debug(string.Format("Failed to load game log. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameLogsLoad(gameLogList, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	//----------------------------------GameMail------------------------
	
	public void hsp_gameMail_loadGameMails_onGameMailsLoad (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		// A callback registered under this id as any type other than HSPLoadGameMailsForPageCB is
		// turned into null by the cast and ignored.
		HSPGameMail.HSPLoadGameMailsForPageCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameMail.HSPLoadGameMailsForPageCB;
		
		if (callback != null) {
			List<HSPGameMail> gameMailList = new List<HSPGameMail>();
			int gameMailListSize = 0;
			int totalCount = 0;
			int code = 0;
			// Mail pages add a total count after the hashes: count, hashes, total count, then
			// code.
			StringBuilder.GetIntValue(ref res, ref gameMailListSize);
			for (int i = 0; i < gameMailListSize; i++) {
				int gameMailHash = 0;
				StringBuilder.GetIntValue(ref res, ref gameMailHash);
				HSPGameMail gameMail = new HSPGameMail(gameMailHash);
				gameMailList.Add(gameMail);
			}
			// totalCount is separate from the page size: a page of 10 mails out of 57 sends 10
			// hashes and a total of 57, so gameMailList.Count is 10 while totalCount is 57.
			StringBuilder.GetIntValue(ref res, ref totalCount);
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Load game mails success");
				HSPLog.Debug(string.Format("Loaded game mail count : {0}", gameMailList.Count));
			} else {
				HSPLog.Debug(string.Format("Failed to load game mails. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameMailsLoad(gameMailList, totalCount, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	/// <summary>
	/// Two ints follow the function id: the new mail count, then the code.
	/// </summary>
	public void hsp_gameMail_queryNewGameMailCount_onGameMailCountReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGameMail.HSPQueryNewGameMailCountCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameMail.HSPQueryNewGameMailCountCB;
		
		if (callback != null) {
			int mailCount = 0;
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref mailCount);
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Query new game mail count success");
				HSPLog.Debug(string.Format("New game mail count : {0}", mailCount));
			} else {
				HSPLog.Debug(string.Format("Failed to query new game mail count. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameMailCountReceive(mailCount, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	public void hsp_gameMail_sendGameMail_onGameMailSend (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGameMail.HSPSendGameMailCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameMail.HSPSendGameMailCB;
		
		if (callback != null) {
			int gameMailHash = 0;
			int code = 0;
			// The mail hash comes before the code.
			StringBuilder.GetIntValue(ref res, ref gameMailHash);
			StringBuilder.GetIntValue(ref res, ref code);
			
			// HSPGameMail is built from the hash whatever the result, so a failed send still
			// yields a mail object for the callback.
			HSPGameMail gameMail = new HSPGameMail(gameMailHash);
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Send game mail success");
			} else {
				HSPLog.Debug(string.Format("Failed to send game mail. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameMailSend(gameMail, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	/// <summary>
	/// Function id and code only; the removed mail is not echoed back.
	/// </summary>
	public void hsp_gameMail_removeGameMail_onGameMailRemove (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGameMail.HSPRemoveGameMailCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameMail.HSPRemoveGameMailCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Remove game mail success");
			} else {
				HSPLog.Debug(string.Format("Failed to remove game mail. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameMailRemove(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	/// <summary>
	/// Function id and code only, like remove.
	/// </summary>
	public void hsp_gameMail_modifyGameMail_onGameMailModify (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPGameMail.HSPModifyGameMailCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPGameMail.HSPModifyGameMailCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Modify game mail success");
			} else {
				HSPLog.Debug(string.Format("Failed to modify game mail. Err code : {0:x}", result.GetCode()));
			}
			callback.OnGameMailModify(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------ItemDelivery------------------------

	public void hsp_itemDelivery_requestItemDelivery_onRequestItemDelivery(string res) 
	{
		//Manager Result
		int functionIdHash = -1;
		// Item delivery replies are the longest here; every field after the code depends on the
		// item count and each item record being read in full.
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPItemDelivery.HSPRequestItemDeliveryCB callback = HSPCallbackHandler.GetCallback(functionIdHash) 
				as HSPItemDelivery.HSPRequestItemDeliveryCB;

		if (callback != null) {
			int code = 0;
			long transNo = 0;
			List<HSPItemDelivery.HSPItemInfo> itemInfos = new List<HSPItemDelivery.HSPItemInfo>();
			int itemInfosSize = 0;
			string receipt = string.Empty;
			// Unlike the other replies here, the status code follows the function id directly,
			// ahead of the transaction number and item list; moving this read later would misplace
			// every field after it.
			StringBuilder.GetIntValue(ref res, ref code);
			// The transaction number is read as a 64-bit value.
			StringBuilder.GetLongValue(ref res, ref transNo);
			StringBuilder.GetIntValue(ref res, ref itemInfosSize);
			// Each item uses five fields in this fixed order: id, sequence, quantity, store id,
			// sent member number. A short item record misaligns all later items and the receipt.
			for(int i = 0; i < itemInfosSize; i++) {
				string itemId = string.Empty;
				long itemSequence = 0;
				int quantity = 0;
				string storeId = string.Empty;
				long sentMemberNo = 0;
				StringBuilder.GetStringValue(ref res, ref itemId);
				StringBuilder.GetLongValue(ref res, ref itemSequence);
				StringBuilder.GetIntValue(ref res, ref quantity);
				StringBuilder.GetStringValue(ref res, ref storeId);
				StringBuilder.GetLongValue(ref res, ref sentMemberNo);

				HSPItemDelivery.HSPItemInfo itemInfo = new HSPItemDelivery.HSPItemInfo(itemId, itemSequence, quantity, 
						storeId, sentMemberNo);
				itemInfos.Add(itemInfo);
			}
			// The receipt comes after the item list and is the last field of this message.
			StringBuilder.GetStringValue(ref res, ref receipt);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Request item delivery success"); 
				// For a size of zero or less the loop adds nothing; the log shows the declared
				// size as sent, not a count of parsed items.
				HSPLog.Debug(string.Format("ItemInfos count : {0}", itemInfosSize)); 
			} else {
				HSPLog.Debug(string.Format("Failed to request item delivery. Err code : {0:x}", result.GetCode()));
			}
			// The callback gets the result, transaction number, items and receipt together,
			// whether or not the result is a success.
			callback.OnRequestItemDelivery(result, transNo, itemInfos, receipt);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------Line-----------------------------

	public void hsp_line_sendAppLinkMessageWithMid_onMessageSend (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPSendAppLinkMessageCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPSendAppLinkMessageCB;

		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Send app link msg success");
			} else {
				HSPLog.Debug(string.Format("Failed to send app link msg. Err code : {0:x}", result.GetCode()));
			}
			callback.OnMessageSend(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	/// <summary>
	/// Same body and the same callback type as the mid variant; only the method name the native
	/// side invokes differs.
	/// </summary>
	public void hsp_line_sendAppLinkMessageWithMemberNo_onMessageSend (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPSendAppLinkMessageCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPSendAppLinkMessageCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Send app link msg success");
			} else {
				HSPLog.Debug(string.Format("Failed to send app link msg. Err code : {0:x}", result.GetCode()));
			}
			callback.OnMessageSend(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	public void hsp_line_queryLineFriends_onFriendsReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPQueryLineFriendsCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPQueryLineFriendsCB;
		
		if (callback != null) {
			List<HSPLine.HSPLineProfile> lineFriends = new List<HSPLine.HSPLineProfile>();
			int lineFriendsSize = 0;
			int totalCount = 0;
			int code = 0;
			// Friend lists use a count, then the friend records, then a total count and the code.
			StringBuilder.GetIntValue(ref res, ref lineFriendsSize);
			for (int i = 0; i < lineFriendsSize; i++) {
				string displayName = string.Empty;
				// Each friend uses five fields: display name, mid, thumbnail photo url, photo
				// url, member number. The order must match the sender.
				StringBuilder.GetStringValue(ref res, ref displayName);
				string mid = string.Empty;
				StringBuilder.GetStringValue(ref res, ref mid);
				string thumbnailPhotoUrl = string.Empty;
				StringBuilder.GetStringValue(ref res, ref thumbnailPhotoUrl);
				string photoUrl = string.Empty;
				StringBuilder.GetStringValue(ref res, ref photoUrl);
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				HSPLine.HSPLineProfile lineFriend = new HSPLine.HSPLineProfile(displayName, mid, thumbnailPhotoUrl, photoUrl, memberNo);
				lineFriends.Add(lineFriend);
			}
			// totalCount is read as its own field, independent of lineFriendsSize and of how many
			// records were parsed.
			StringBuilder.GetIntValue(ref res, ref totalCount);
			StringBuilder.GetIntValue(ref res, ref code);

			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Query line friends success");
			} else {
				HSPLog.Debug(string.Format("Failed to query line friends. Err code : {0:x}", result.GetCode()));
			}
			callback.OnFriendsReceive(lineFriends, totalCount, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	public void hsp_line_queryMids_onMidsReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPQueryMidsCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPQueryMidsCB;
		
		if (callback != null) {
			Dictionary<long, string> memberNoToLineMid = new Dictionary<long, string>();
			int memberNoToLineMidSize = 0;
			int code = 0;
			// Pairs are sent as a count, then for each pair a 64-bit member number followed by its
			// mid string, then the code.
			StringBuilder.GetIntValue(ref res, ref memberNoToLineMidSize);
			for (int i = 0; i < memberNoToLineMidSize; i++) {
				long memberNo = 0;
				string lineMid = string.Empty;
				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetStringValue(ref res, ref lineMid);
				// Dictionary.Add throws ArgumentException on a duplicate member number; the
				// exception leaves this method, so the callback is not called and its id stays
				// registered.
				memberNoToLineMid.Add(memberNo, lineMid);
			}
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Query mids success");
			} else {
				HSPLog.Debug(string.Format("Failed to query mids. Err code : {0:x}", result.GetCode()));
			}
			// Enumeration order of the dictionary is not guaranteed to match wire order.
			callback.OnMidsReceive(memberNoToLineMid, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	/// <summary>
	/// Function id and code only.
	/// </summary>
	public void hsp_line_registerLineTimelineActivity_onLineTimelineActivityRegistered (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPRegisterLineTimelineActivityCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPRegisterLineTimelineActivityCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Register line timeline activity success");
			} else {
				HSPLog.Debug(string.Format("Failed to register line timeline activity. Err code : {0:x}", result.GetCode()));
			}
			callback.OnLineTimelineActivityRegistered(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	/// <summary>
	/// Function id and code only.
	/// </summary>
	public void hsp_line_requestMissionSticker_onMissionStickerRequest (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPLine.HSPRequestMissionStickerCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPLine.HSPRequestMissionStickerCB;
		
		if (callback != null) {
			int code = 0;
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Request mission sticker success");
			} else {
				HSPLog.Debug(string.Format("Failed to request mission sticker. Err code : {0:x}", result.GetCode()));
			}
			callback.OnMissionStickerRequest(result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}

	//----------------------------------Message-------------------------

	public void hsp_message_addMessageReceiveListener_onMessageReceive (string res)
	{
		// Message events carry one int hash and no function id.
		int messageHash = 0;
		StringBuilder.GetIntValue(ref res, ref messageHash);
		// A single HSPMessage is built and the same instance is passed to each listener in the
		// loop below.
		HSPMessage message = new HSPMessage(messageHash);
		foreach (HSPMessage.HSPReceiveMessageListener listener in HSPEventListener.sReceiveMessageListenerSet) {
			listener.OnMessageReceive(message);
		}
	}
	
	
	public void hsp_message_addPacketReceiveListener_onPacketReceive (string res)
	{
		int gameNo = 0;
		int packetType = 0;
		long senderMemberNo = 0;
		string base64Packet = string.Empty;
		
		// Packet events read game number, packet type, a 64-bit sender member number and a Base64
		// string, in that order, with no function id.
		StringBuilder.GetIntValue(ref res, ref gameNo);
		StringBuilder.GetIntValue(ref res, ref packetType);
		StringBuilder.GetLongValue(ref res, ref senderMemberNo);
		StringBuilder.GetStringValue(ref res, ref base64Packet);
		// Convert.FromBase64String throws FormatException for text that is not valid Base64, and
		// then no listener is called; otherwise every listener receives the same byte array
		// instance.
		byte[] packet = Convert.FromBase64String(base64Packet);
		
		foreach (HSPMessage.HSPReceivePacketListener listener in HSPEventListener.sReceivePacketListenerSet) {
			listener.OnPacketReceive(gameNo, packetType, senderMemberNo, packet);
		}
	}
	
	public void hsp_message_addPushNotificationReceiveListener_onPushNotificationReceive (string res)
	{
		// HSPPushNotification
		Dictionary<string, string> dic = new Dictionary<string, string>();
		int dicSize = 0;
		// Push payloads are a pair count followed by alternating key and value strings, with no
		// function id or status code.
		StringBuilder.GetIntValue(ref res, ref dicSize);
		for (int i = 0; i < dicSize; i++) {
			string key = string.Empty;
			string value = string.Empty;
			StringBuilder.GetStringValue(ref res, ref key);
			StringBuilder.GetStringValue(ref res, ref value);
			// A repeated key makes Dictionary.Add throw ArgumentException, so no listener is
			// called for that notification.
			dic.Add(key, value);
		}
		
		// Every listener receives the same dictionary instance.
		foreach (HSPMessage.HSPReceivePushNotificationListener listener in HSPEventListener.sReceivePushNotificationListenerSet) {
			listener.OnPushNotificationReceive(dic);
		}
	}

	public void hsp_message_loadMessagesFromMessageNo_onMessagesLoad (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPMessage.HSPLoadMessagesCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPMessage.HSPLoadMessagesCB;
		
		if (callback != null) {
			List<HSPMessage> messageList = new List<HSPMessage>();
			int messageListSize = 0;
			int code = 0;
			// Count, message hashes, then code, as in the game list handler.
			StringBuilder.GetIntValue(ref res, ref messageListSize);
			for (int i = 0; i < messageListSize; i++) {
				int messageHash = 0;
				StringBuilder.GetIntValue(ref res, ref messageHash);
				HSPMessage message = new HSPMessage(messageHash);
				messageList.Add(message);
			}
			// As in the other list handlers, a wrong count moves this read onto the wrong field.
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug("Load message success");
			} else {
				HSPLog.Debug(string.Format("Failed to load message. Err code : {0:x}", result.GetCode()));
			}
			callback.OnMessagesLoad(messageList, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	public void hsp_message_queryNewMessageCount_onNewMessageCountReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPMessage.HSPQueryNewMessageCountCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPMessage.HSPQueryNewMessageCountCB;
		
		if (callback != null) {
			int count = 0;
			int code = 0;
			// Count precedes code.
			StringBuilder.GetIntValue(ref res, ref count);
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				// The count is logged only on success but passed to the callback either way.
				HSPLog.Debug(string.Format("Query new message count success. Count : {0}", count));
			} else {
				HSPLog.Debug(string.Format("Failed to query new message count. Err code : {0:x}", result.GetCode()));
			}
			callback.OnNewMessageCountReceive(count, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
	
	public void hsp_message_queryNewNoticeCount_onNewNoticeCountReceive (string res)
	{
		//Manager Result
		int functionIdHash = -1;
		StringBuilder.GetIntValue(ref res, ref functionIdHash);
		HSPMessage.HSPQueryNewNoticeCountCB callback = HSPCallbackHandler.GetCallback(functionIdHash) as HSPMessage.HSPQueryNewNoticeCountCB;
		
		if (callback != null) {
			int count = 0;
			int code = 0;
			// Same layout as the new-message count: count, then code.
			StringBuilder.GetIntValue(ref res, ref count);
			StringBuilder.GetIntValue(ref res, ref code);
			
			HSPResult result = new HSPResult(code);
			if (result.IsSuccess()) {
				HSPLog.Debug(string.Format("Query new notice count success. Count : {0}", count));
			} else {
				HSPLog.Debug(string.Format("Failed to query new notice count. Err code : {0:x}", result.GetCode()));
			}
			// The notice count goes to a callback of its own type, HSPQueryNewNoticeCountCB, found
			// under its own function id.
			callback.OnNewNoticeCountReceive(count, result);
			HSPCallbackHandler.UnregisterCallback(functionIdHash);
		}
	}
}
