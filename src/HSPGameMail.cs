using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// Wraps a native game-mail object held by the plugin; this instance only stores the integer
/// handle, and every getter reads through to the native side on each call.
/// </summary>
public class HSPGameMail : IDisposable
{
	/// メールボックスの種類
	public enum HSPGameMailBoxType
	{
		/// <summary>
		/// Cast to Int32 and passed to the native layer as is, so these numeric values must match
		/// what the plugin expects.
		/// </summary>
		HSP_GAMEMAIL_BOX_OUTGOING	= 0,	/* 送信メールボックス */
		HSP_GAMEMAIL_BOX_INCOMING	= 1,	/* 受信メールボックス */
	}

	/// 指定したページのゲームメールを読み込むメソッド読み込みの際のコールバック.
	public interface HSPLoadGameMailsForPageCB
	{
		/// ゲームメールを正常に読み込むと、呼び出されるメソッド.
		///
		/// <param name="mails">HSPGameMailのリスト</param>
		/// <param name="totalCount">メールの合計数</param>
		/// <param name="result">処理結果HSPResult</param>
		void OnGameMailsLoad(List<HSPGameMail> mails, int totalCount, HSPResult result);
	}

	/// ゲームメールを修正するメソッド使用の際のコールバック.
	public interface HSPModifyGameMailCB
	{
		/// ゲームメールが正常に修正されると、呼び出されるメソッド.
		///
		/// <param name="result">処理結果HSPResult</param>
		void OnGameMailModify(HSPResult result);
	}

	/// 読み込んでいないゲームメールがいくつあるか取得するメソッドの際のコールバック.
	public interface HSPQueryNewGameMailCountCB
	{
		/// 読み込んでいないゲームメールがいくつあるか取得するメソッドが正常処理されると呼び出されるメソッド.
		///
		/// <param name="count">ゲームメールをいくつあるか</param>
		/// <param name="result">処理結果HSPResult</param>
		void OnGameMailCountReceive(int count, HSPResult result);
	}

	/// ゲームメールを削除するメソッドの際のコールバック.
	public interface HSPRemoveGameMailCB
	{
		/// ゲームメールを削除するメソッドが正常に処理されると呼び出されるメソッド.
		///
		/// <param name="result">処理結果HSPResult</param>
		void OnGameMailRemove(HSPResult result);
	}

	/// ゲームメールの受取人メンバーNO、ゲームメールの内容の種類、ゲームメールの内容を送信するメソッドの際のコールバック.
	public interface HSPSendGameMailCB
	{
		/// ゲームメールの受取人メンバーNO、ゲームメールの内容の種類、ゲームメールの内容を送信するメソッドが正常処理されると呼び出されるメソッド.
		///
		/// <param name="result">処理結果HSPResult</param>
		void OnGameMailSend(HSPGameMail sentMail, HSPResult result);
	}


	private Int32 gameMailNum;

	/// <summary>
	/// The handle is taken as given and not checked; the instance is only usable while the native
	/// object behind it has not been released.
	/// </summary>
	public HSPGameMail(Int32 gameMailNum)
	{
		this.gameMailNum = gameMailNum;
	}

	/// <summary>
	/// Releases the native object for this handle. Any getter or RemoveGameMail/ModifyGameMail call
	/// after this uses a released handle.
	/// </summary>
	public void Dispose()
	{
		HSPUnityPluginController.hsp_global_releaseObject(gameMailNum);
	}

	/// HSPGameMailオブジェクトのString表現を取得する.
	///
	/// <returns>HSPGameMailオブジェクトのString表現</returns>
	public override String ToString()
	{
		return Util.GetSystemString(HSPUnityPluginController.hsp_gameMail_toString(gameMailNum));
	}

	/// メールのNOを取得する.
	///
	/// <returns>メールのNO</returns>
	public Int64 GetMailNo()
	{
		return HSPUnityPluginController.hsp_gameMail_getMailNo(gameMailNum);
	}

	/// 送信者メンバーNOを取得する.
	///
	/// <returns>送信者メンバーNO</returns>
	public Int64 GetSenderMemberNo()
	{
		return HSPUnityPluginController.hsp_gameMail_getSenderMemberNo(gameMailNum);
	}

	/// 受取人メンバーNOを取得する.
	///
	/// <returns>受取人メンバーNO</returns>
	public Int64 GetReceiverMemberNo()
	{
		return HSPUnityPluginController.hsp_gameMail_getReceiverMemberNo(gameMailNum);
	}

	/// 送信者が管理者であるかどうかを確認する.
	///
	/// <returns>送信者が管理者であるかどうか</returns>
	public bool IsSenderAdmin()
	{
		return HSPUnityPluginController.hsp_gameMail_isSenderAdmin(gameMailNum);
	}

	/// 受取人が管理者であるかどうかを確認する.
	///
	/// <returns>受取人が管理者であるかどうか</returns>
	public bool IsReceiverAdmin()
	{
		return HSPUnityPluginController.hsp_gameMail_isReceiverAdmin(gameMailNum);
	}

	/// メール内容タイプを取得する.
	///
	/// <returns>メール内容タイプ</returns>
	public Int32 GetContentType()
	{
		return HSPUnityPluginController.hsp_gameMail_getContentType(gameMailNum);
	}

	/// メール内容を取得する.
	///
	/// <returns>メール内容</returns>
	public String GetContent()
	{
		return Util.GetSystemString(HSPUnityPluginController.hsp_gameMail_getContent(gameMailNum));
	}

	/// メール送信時刻を取得する.
	///
	/// <returns>メール送信時刻</returns>
	public DateTime GetSentDate()
	{
		// The native side returns a 14-digit timestamp, e.g. "20240131235959" parses to 31 Jan
		// 2024 23:59:59. Any other shape makes ParseExact throw FormatException, and a null string
		// throws ArgumentNullException.
		String dateStr = Util.GetSystemString(HSPUnityPluginController.hsp_gameMail_getSentDate(gameMailNum));
		// This default value is overwritten on the next line; only the ParseExact result is
		// returned.
		DateTime dt = new DateTime();
		// The digits are read in the Gregorian calendar whatever the current culture. The result
		// has DateTimeKind.Unspecified, so no time zone is attached.
		dt = DateTime.ParseExact(dateStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		return dt;
	}

	/// メールを受信した時刻を取得する.
	///
	/// <returns>メールを受信時刻</returns>
	public DateTime GetReceivedDate()
	{
		// Same 14-digit "yyyyMMddHHmmss" format as GetSentDate, with the same exceptions on any
		// other shape.
		String dateStr = Util.GetSystemString(HSPUnityPluginController.hsp_gameMail_getReceivedDate(gameMailNum));
		DateTime dt = new DateTime();
		dt = DateTime.ParseExact(dateStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		return dt;
	}

	/// 予約情報を取得する.
	///
	/// <returns>予約情報</returns>
	public String GetReserved()
	{
		return Util.GetSystemString(HSPUnityPluginController.hsp_gameMail_getReserved(gameMailNum));
	}

	/// 指定したページのゲームメールを読み込む.
	///
	/// <param name="contentType">ロードするゲームメールのコンテンツタイプ。-1の場合、ロードするすべてのゲームメールとして扱う。</param>
	/// <param name="targetMailBox">ターゲットにするメールボックスの種類</param>
	/// <param name="baseDate">メールのリストを読み込む基準になる日付</param>
	/// <param name="pageNo">ページNo</param>
	/// <param name="pageSize">ページサイズ</param>
	/// <param name="updateReadTime">読み込んだメールの読み取り時刻を更新するかどうか</param>
	/// <param name="callback">HSPGameMail.HSPLoadGameMailsForPageCBを使用</param>
	public static void LoadGameMails(Int32 contentType, HSPGameMailBoxType targetMailBox, DateTime baseDate, Int32 pageNo, Int32 pageSize, bool updateReadTime, HSPLoadGameMailsForPageCB callback)
	{
		// This logs the arguments only; updateReadTime and the callback are left out.
		HSPLog.Debug(String.Format("Load gamemails. Content type : {0}, Mailbox type : {1}, Base date : {2}, Page no : {3}, Page size: {4}", contentType, targetMailBox, baseDate, pageNo, pageSize), null, null);
		// The callback is registered before the native call so the returned id can travel with the
		// request; the result arrives later, asynchronously, matched by that id.
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		// baseDate is sent in the same "yyyyMMddHHmmss" text form that the getters parse, so any
		// sub-second part is dropped, and the year is always the Gregorian one. The box enum is
		// sent as its integer value.
		HSPUnityPluginController.hsp_gameMail_loadGameMails(contentType, (Int32) targetMailBox, baseDate.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture), pageNo, pageSize, updateReadTime, methodCallId);
	}

	/// 読み込んでいないゲームメールがいくつあるか取得する.
	///
	/// <param name="contentType">ロードするゲームメールのコンテンツタイプ。</param>
	/// <param name="callback">HSPGameMail.HSPQueryNewGameMailCountCB 使用</param>
	public static void QueryNewGameMailCount(Int32 contentType, HSPQueryNewGameMailCountCB callback)
	{
		HSPLog.Debug(String.Format("Query new gamemail count. Content type : {0}", contentType), null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_gameMail_queryNewGameMailCount(contentType, methodCallId);
	}

	/// ゲームメールを送信する.
	///
	/// <param name="receiverMemberNo">受取人メンバーNO</param>
	/// <param name="contentType">0以上の値</param>
	/// <param name="content">メール内容</param>
	/// <param name="callback">HSPGameMail.HSPSendGameMailCB 使用</param>
	public static void SendGameMail(Int64 receiverMemberNo, Int32 contentType, String content, HSPSendGameMailCB callback)
	{
		// The full mail content is written to the debug log.
		HSPLog.Debug(String.Format("Send game mail. Member no : {0}, Content type : {1}, Content : {2}", receiverMemberNo, contentType, content), null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_gameMail_sendGameMail(receiverMemberNo, contentType, content, methodCallId);
	}

	/// ゲームメールを削除する.
	///
	/// <param name="targetMailBox">ターゲットにするメールボックスの種類</param>
	/// <param name="callback">HSPGameMail.HSPRemoveGameMailCB 使用</param>
	public void RemoveGameMail(HSPGameMailBoxType targetMailBox, HSPRemoveGameMailCB callback)
	{
		HSPLog.Debug(String.Format("Remove game mail. Mailbox type : {0}", targetMailBox), null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		// Acts on this instance's native handle, so it must be called before Dispose.
		HSPUnityPluginController.hsp_gameMail_removeGameMail(gameMailNum, (Int32) targetMailBox, methodCallId);
	}
	
	/// ゲームメールを修正する.
	///
	/// <param name="contentType">メール内容タイプ</param>
	/// <param name="content">メール内容</param>
	/// <param name="callback">HSPGameMail.HSPModifyGameMailCB 使用</param>
	public void ModifyGameMail(Int32 contentType, String content, HSPModifyGameMailCB callback)
	{
		HSPLog.Debug(String.Format("Modify game mail. Content type : {0}, Content : {1}", contentType, content), null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_gameMail_modifyGameMail(gameMailNum, contentType, content, methodCallId);
	}
}
