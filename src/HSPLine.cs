using System;
using System.Collections.Generic;
using EVDANO.Hsp;

public class HSPLine
{
	/// <summary>
	/// Immutable LINE profile data; the thumbnail URL and the full photo URL are stored separately.
	/// </summary>
	public class HSPLineProfile
	{
		private String displayName;
		private String mid;
		private String thumbnailPhotoUrl;
		private String photoUrl;
		private Int64 memberNo;


		public HSPLineProfile(String displayName, String mid, String thumbnailPhotoUrl, String photoUrl, Int64 memberNo)
		{
			this.displayName = displayName;
			this.mid = mid;
			this.thumbnailPhotoUrl = thumbnailPhotoUrl;
			this.photoUrl = photoUrl;
			this.memberNo = memberNo;
		}

		public override String ToString()
		{
			return "DisplayName : " + displayName + ", MId : " + mid + ", ThumbnailPhotoURL : " + thumbnailPhotoUrl + ", PhotoURL : " + photoUrl + ", memberNo : " + memberNo;
		}

		public String GetDisplayName()
		{
			return displayName;
		}

		public String GetMid()
		{
			return mid;
		}

		/// <summary>
		/// Passing true returns the thumbnail URL; passing false returns the full-size photo URL.
		/// </summary>
		public String GetPhotoUrl(bool thumbnail)
		{
			if (thumbnail) 
			{
				return thumbnailPhotoUrl;
			}
			return photoUrl;
		}

		public Int64 GetMemberNo()
		{
			return memberNo;
		}
	}

	//////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
	/// Interface
	//////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

	public interface HSPQueryLineFriendsCB
	{
		void OnFriendsReceive(List<HSPLineProfile> lineFriends, Int32 totalLineFriendCount, HSPResult result);
	}

	public interface HSPQueryMidsCB
	{
		void OnMidsReceive(Dictionary<Int64, String> midDictionary, HSPResult result);
	}

	public interface HSPRegisterLineTimelineActivityCB
	{
		void OnLineTimelineActivityRegistered(HSPResult result);
	}

	public interface HSPRequestMissionStickerCB
	{
		void OnMissionStickerRequest(HSPResult result);
	}

	public interface HSPSendAppLinkMessageCB
	{
		void OnMessageSend(HSPResult result);
	}

	public HSPLine()
	{
	}

	/// LINEのインストールを確認する.
	///
	/// <returns>成功時 true と返却、失敗時 false と返却</returns>
	public static Boolean IsInstalled()
	{
		return HSPUnityPluginController.hsp_line_isInstalled();
	}

	/// LINE認証が可能な状態か確認する.
	///
	/// <returns>成功時 true と返却、失敗時 false と返却</returns>
	public static Boolean CanAuthorize()
	{
		return HSPUnityPluginController.hsp_line_canAuthorize();
	}

	/// LINEアカウントが認証された状態か確認する.
	///
	/// <returns>成功時 true と返却、失敗時 false と返却</returns>
	public static Boolean IsAccountAuthorized()
	{
		return HSPUnityPluginController.hsp_line_isAccountAuthorized();
	}

	/// LINEを起動するメソッド.
	public static void LaunchLine()
	{
		HSPLog.Debug("Launch line", null, null);
		HSPUnityPluginController.hsp_line_launchLine();
	}

	/// LINEショップを起動するメソッド.
	///
	/// <param name="packageId">起動するスタンプのPackageId。LINEの設定値を利用する場合は、引数を"-1"に指定。</param>
	public static void LaunchLineShop(String packageId)
	{
		HSPLog.Debug("Launch line shop", null, null);
		HSPUnityPluginController.hsp_line_launchLineShop(packageId);
	}

	/// LINEメッセージを送信するメソッド.
	///
	/// <param name="text">LINEメッセージ</param>
	/// <returns>送信許可有無</returns>
	public static bool SendTextMessage(String text)
	{
		HSPLog.Debug("Send text message", null, null);
		return HSPUnityPluginController.hsp_line_sendTextMessage(text);
	}

	/// LINEメッセージを送信するメソッド(画像).
	///
	/// <param name="imagePath">画像の絶対パス</param>
	/// <returns>送信許可有無</returns>
	public static bool SendImageMessage(String imagePath)
	{
		HSPLog.Debug("Send image message", null, null);
		return HSPUnityPluginController.hsp_line_sendImageMessage(imagePath);
	}

	/// Send LINE message template with MID list. The template can include one image, text and link, they are not optional.
	/// When receiver click on the link, the application will be updated or the default applicaiton will be launched.
	/// If each localized connection parameter is not null, localized connection will be used by language settings.
	///
	/// <param name="receiverMidList">List of receiver's MID</param>
	/// <param name="text">Text title</param>
	/// <param name="previewUrl">Image URL</param>
	/// <param name="subText">Text content</param>
	/// <param name="altText">Alternative Text</param>
	/// <param name="linkText">Link text</param>
	/// <param name="iLinkUri">iOS link</param>
	/// <param name="aLinkUri">Android link</param>
	/// <param name="callback">HSPLine.HSPSendAppLinkMessageCB? HSPSendAppLinkMessageCB</param>
	public static void SendAppLinkMessageWithMid(List<string> receiverMidList, String text, String previewUrl,
		String subText, String altText, String linkText, String iLinkUri, String aLinkUri, HSPSendAppLinkMessageCB callback)
	{
		HSPLog.Debug("Send Applink message with MID", null, null);
		// Null arguments are replaced with the literal text "null" before being passed down, so
		// the native side receives a string and never a null reference for these parameters.
		if (text == null)
		{
			text = "null";
		}

		if (previewUrl == null)
		{
			previewUrl = "null";
		}

		if (subText == null)
		{
			subText = "null";
		}

		if (altText == null)
		{
			altText = "null";
		}

		if (linkText == null)
		{
			linkText = "null";
		}

		if (iLinkUri == null)
		{
			iLinkUri = "null";
		}

		if (aLinkUri == null)
		{
			aLinkUri = "null";
		}

		// Receiver MIDs are copied into an array in list order. A null list throws here, after the
		// null substitutions but before the callback is registered.
		string[] strReceiverMid = new string[receiverMidList.Count];
		int arrayIndex = 0;
		foreach (string receiverMid in receiverMidList) {
			strReceiverMid [arrayIndex] = receiverMid;			
			arrayIndex++;
		}

		// The callback is registered last, so an exception from a null list does not leave a stale
		// registration behind.
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_line_sendAppLinkMessageWithMid(strReceiverMid, text, previewUrl, subText,
			altText, linkText, iLinkUri, aLinkUri, methodCallId);
	}
		
	/// Send LINE message template with member no list. The template can include one image, text and link, they are not optional.
	/// When receiver click on the link, the application will be updated or the default applicaiton will be launched.
	/// If each localized connection parameter is not null, localized connection will be used by language settings.
	///
	/// <param name="receiverMemberNoList">List of receiver's member no</param>
	/// <param name="text">Text title</param>
	/// <param name="previewUrl">Image URL</param>
	/// <param name="subText">Text content</param>
	/// <param name="altText">Alternative Text</param>
	/// <param name="linkText">Link text</param>
	/// <param name="iLinkUri">iOS link</param>
	/// <param name="aLinkUri">Android link</param>
	/// <param name="callback">HSPLine.HSPSendAppLinkMessageCB? HSPSendAppLinkMessageCB</param>
	public static void SendAppLinkMessageWithMemberNo(List<long> receiverMemberNoList, String text, String previewUrl,
		String subText, String altText, String linkText, String iLinkUri, String aLinkUri, HSPSendAppLinkMessageCB callback)
	{
		HSPLog.Debug("Send Applink message with member no", null, null);
		// Same "null" text substitution as SendAppLinkMessageWithMid; keep the two methods in
		// step.
		if (text == null)
		{
			text = "null";
		}

		if (previewUrl == null)
		{
			previewUrl = "null";
		}

		if (subText == null)
		{
			subText = "null";
		}

		if (altText == null)
		{
			altText = "null";
		}

		if (linkText == null)
		{
			linkText = "null";
		}

		if (iLinkUri == null)
		{
			iLinkUri = "null";
		}

		if (aLinkUri == null)
		{
			aLinkUri = "null";
		}

		// Member numbers are copied into an array in list order; a null list throws before the
		// callback is registered.
		long[] arrReceiverMemberNo = new long[receiverMemberNoList.Count];
		int arrayIndex = 0;
		foreach (long receiverMemberNo in receiverMemberNoList) {
			arrReceiverMemberNo [arrayIndex] = receiverMemberNo;			
			arrayIndex++;
		}

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_line_sendAppLinkMessageWithMemberNo(arrReceiverMemberNo, text, previewUrl, subText,
			altText, linkText, iLinkUri, aLinkUri, methodCallId);
	}
		

	/// LINE友だちを読み込むメソッド.
	///
	/// <param name="offset">offset</param>
	/// <param name="count">count</param>
	/// <param name="callback">HSPQueryLineFriendsCB? `HSPQueryLineFriendsCB`を使用</param>
	public static void QueryLineFriends(Int32 offset, Int32 count, HSPQueryLineFriendsCB callback)
	{
		HSPLog.Debug("Query line friends", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_line_queryLineFriends(offset, count, methodCallId);
	}

	/// 会員番号でLINE MIDを読み込むメソッド.
	///
	/// <param name="memberNos">会員番号の集合</param>
	/// <param name="callback">HSPQueryMidsCB? `HSPQueryMidsCB`を使用</param>
	public static void QueryMids(List<Int64> memberNos, HSPQueryMidsCB callback)
	{
		HSPLog.Debug("Query MIDs", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);

		// A null list throws here, after the callback has already been registered above.
		Int64[] sMemberNos = new Int64[memberNos.Count];
		int sIndex = 0;
		foreach (Int64 currentNo in memberNos) {
			sMemberNos [sIndex] = currentNo;
			sIndex++;
		}

		HSPUnityPluginController.hsp_line_queryMids(sMemberNos, methodCallId);
	}

	/// LINEタイムライン拡張活動を登録するメソッド.
	///
	/// <param name="templateId">タイムラインテンプレートID</param>
	/// <param name="objIds">イメージ固定リソースのリスト</param>
	/// <param name="dynamicObjs">ユーザーフィールドがnullの場合</param>
	/// <param name="title">テキスト</param>
	/// <param name="text">テキスト</param>
	/// <param name="subText">テキスト</param>
	/// <param name="aTargetUrl">A目的地</param>
	/// <param name="iTargetUrl">i目的地</param>
	/// <param name="aMarketUrl">Aマーケット</param>
	/// <param name="iMarketUrl">iマーケット</param>
	/// <param name="thumbnailUrl">イメージのアドレス</param>
	/// <param name="thumbnailWidth">写真の幅、アドレスのnullでない時</param>
	/// <param name="thumbnailHeight">イメージの高さ、nullでない時</param>
	/// <param name="callback">HSPLine.HSPRegisterLineTimelineActivityCB? HSPRegisterLineTimelineActivityCB</param>
	public static void RegisterLineTimelineActivity(Int64 templateId, List<Int64> objIds,
		Dictionary<String, String> dynamicObjs, String title, String text, String subText, String aTargetUrl,
		String iTargetUrl, String aMarketUrl, String iMarketUrl, String thumbnailUrl,
		Int32 thumbnailWidth, Int32 thumbnailHeight, HSPRegisterLineTimelineActivityCB callback)
	{
		HSPLog.Debug("Register line timeline activity", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);


		// Unlike the app-link senders, string arguments here are passed through without null
		// substitution.
		long[] objIdArray = new long[objIds.Count];
		int arrayIndex = 0;
		foreach (long currentObjId in objIds)
		{
			objIdArray[arrayIndex] = currentObjId;
			arrayIndex++;
		}

		// Keys and values go in two parallel arrays: index i of keyArray pairs with index i of
		// valueArray. The order follows the dictionary's enumeration order. A null dictionary
		// throws here.
		String[] keyArray = new String[dynamicObjs.Count];
		String[] valueArray = new String[dynamicObjs.Count];
		arrayIndex = 0;
		foreach (KeyValuePair<String, String> pair in dynamicObjs) {
			keyArray[arrayIndex] = pair.Key;
			valueArray[arrayIndex] = pair.Value;
			arrayIndex++;
		}

		HSPUnityPluginController.hsp_line_registerLineTimelineActivity(templateId, objIdArray, keyArray,
			valueArray, title, text, subText, aTargetUrl, iTargetUrl, aMarketUrl, iMarketUrl, thumbnailUrl,
			thumbnailWidth, thumbnailHeight, methodCallId);
	}

	/// LINEミッションステッカ獲得をサポートするメソッド。
	///
	/// <param name="packageId">ミッション獲得のために必要なパッケージID</param>
	/// <param name="callback">HSPLine.HSPRequestMissionStickerCB? HSPRequestMissionStickerCB</param>
	public static void RequestMissionSticker(String packageId, HSPRequestMissionStickerCB callback)
	{
		HSPLog.Debug("Request mission sticker", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_line_requestMissionSticker(packageId, methodCallId);
	}
}
