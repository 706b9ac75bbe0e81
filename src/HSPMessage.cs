using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// Wraps a native message handle in the same way as HSPGameMail; call Dispose to release the native
/// object.
/// </summary>
public class HSPMessage : IDisposable
{
	/// The HSP message content type.
	public enum HSPMessageContentType
	{
		/// <summary>
		/// GetContentType casts the native integer to this enum, so these values must match the
		/// native ones. An unknown value still casts and yields an undefined enum member.
		/// </summary>
		HSP_MESSAGECONTENTTYPE_TEXT		= 0,			/* テキストメッセージ */
		HSP_MESSAGECONTENTTYPE_IMAGE	= 1,			/* 写真message */
	}

	/// A callback interface for HSPMessage.LoadMessagesFromMessageNo function.
	public interface HSPLoadMessagesCB
	{
		void OnMessagesLoad(List<HSPMessage> messages, HSPResult result);
	}

	/// A callback interface for HSPMessage.QueryNewMessageCount.
	public interface HSPQueryNewMessageCountCB
	{
		/// Invoked on success of HSPMessage.QueryNewMessageCount.
		///
		/// <param name="messageCount">the new message count</param>
		/// <param name="result">The result <c>HSPResult</c>.</param>
		void OnNewMessageCountReceive(Int32 messageCount, HSPResult result);
	}

	public interface HSPQueryNewNoticeCountCB
	{
		void OnNewNoticeCountReceive(Int32 noticeCount, HSPResult result);
	}

	/// A message receive listener, it receive a HSPMessage object in function onMessageReceive
	public interface HSPReceiveMessageListener
	{
		/// Invoked on receive a HSPMessage.
		///
		/// <param name="message">the new message</param>
		void OnMessageReceive(HSPMessage message);
	}

	public interface HSPReceivePacketListener
	{
		void OnPacketReceive(Int32 gameNo, Int32 type, Int64 senderMemberNo, byte[] data);
	}

	public interface HSPReceivePushNotificationListener
	{
		void OnPushNotificationReceive(Dictionary<String, String> pushData);
	}

	public interface HSPSendPacketCB
	{
		void OnPacketSend(HSPResult result);
	}

	public interface HSPSendPushNotificationCB
	{
		void OnPushNotificationSend(HSPResult result);
	}

	/// A callback interface for HSPMessage.SendTextMessage.
	public interface HSPSendTextMessageCB
	{
		void OnMessageSend(HSPMessage message, HSPResult result);
	}

	public interface HSPSetPushNotificationCB
	{
		void OnPushNotificationSet(HSPResult result);
	}

	private Int32 messageNum;

	public HSPMessage(Int32 messageNum)
	{
		this.messageNum = messageNum;
	}

	/// <summary>
	/// After this call, any getter uses a released handle.
	/// </summary>
	public void Dispose()
	{
		HSPUnityPluginController.hsp_global_releaseObject(messageNum);
	}

	/// Gets the string representation of this object.
	///
	/// <returns>the string representation of this object</returns>
	public override String ToString()
	{
		return Util.GetSystemString(HSPUnityPluginController.hsp_message_toString(messageNum));
	}

	/// Gets the message no
	///
	/// <returns>The message no</returns>
	public Int64 GetMessageNo()
	{
		return HSPUnityPluginController.hsp_message_getMessageNo(messageNum);
	}


	/// Gets the Member no of message sender.
	///
	/// <returns>Return the new message sender</returns>
	public Int64 GetSenderMemberNo()
	{
		return HSPUnityPluginController.hsp_message_getSenderMemberNo(messageNum);
	}

	/// Gets the Member no of message receiver.
	///
	/// <returns>Return the new message receiver</returns>
	public Int64 GetReceiverMemberNo()
	{
		return HSPUnityPluginController.hsp_message_getReceiverMemberNo(messageNum);
	}

	/// Gets the content type of message.
	///
	/// <returns>Return the message's content type</returns>
	public HSPMessageContentType GetContentType()
	{
		return (HSPMessageContentType) HSPUnityPluginController.hsp_message_getContentType(messageNum);
	}

	/// Gets the content of message
	///
	/// <returns>the message</returns>
	public String GetContent()
	{
		return Util.GetSystemString(HSPUnityPluginController.hsp_message_getContent(messageNum));
	}

	/// Gets the sended time of this message
	///
	/// <returns>the sended time of this message</returns>
	public DateTime GetSendedDate()
	{
		// Expects exactly "yyyyMMddHHmmss"; any other shape makes ParseExact throw.
		String dateStr = Util.GetSystemString(HSPUnityPluginController.hsp_message_getSendedDate(messageNum));
		DateTime dt = new DateTime();
		dt = DateTime.ParseExact(dateStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		return dt;
	}

	/// Check if the sender is administrator of this application or not
	///
	/// <returns>Returns true if the sender is administrator or false</returns>
	public bool IsSenderAdmin()
	{
		return HSPUnityPluginController.hsp_message_isSenderAdmin(messageNum);
	}

	/// Check if the receiver is administrator of this application or not
	///
	/// <returns>Returns true if the receiver is administrator or false</returns>
	public bool IsReceiverAdmin()
	{
		return HSPUnityPluginController.hsp_message_isReceiverAdmin(messageNum);
	}

	/// Add a message receive event listener
	///
	/// <param name="listener">The listener to receive event when message is received</param>
	public static void AddMessageReceiveListener(HSPReceiveMessageListener listener)
	{
		// Listeners are added to shared static sets on HSPEventListener. There is no removal
		// method here, so a registered listener stays referenced.
		HSPEventListener.sReceiveMessageListenerSet.Add(listener);
	}

	/// Add a packet receive event listener
	///
	/// <param name="listener">The listener to receive event when packet is received</param>
	public static void AddPacketReceiveListener(HSPReceivePacketListener listener)
	{
		HSPEventListener.sReceivePacketListenerSet.Add(listener);
	}

	/// Add a push notification receive event listener
	///
	/// <param name="listener">The listener to receive event when push notification is received</param>
	public static void AddPushNotificationReceiveListener(HSPReceivePushNotificationListener listener)
	{
		HSPEventListener.sReceivePushNotificationListenerSet.Add(listener);
	}

	/// Load messages from begining of a message number.
	/// A sequence number can be acquired by HSPMessage.GetMessageNo().
	/// 
	/// <param name="messageNo">The begining message number.</param>
	/// <param name="count">The message count you want to load.</param>
	/// <param name="callback">Refer to HSPMessage.HSPLoadMessagesCB</param>
	public static void LoadMessagesFromMessageNo(Int64 messageNo, Int32 count, HSPLoadMessagesCB callback)
	{
		HSPLog.Debug("Load message", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_loadMessagesFromMessageNo(messageNo, count, methodCallId);
	}

	/// Query the new message count, which receiver has not been read.
	///
	/// <param name="callback">Refer to HSPMessage.HSPQueryNewMessageCountCB</param>
	public static void QueryNewMessageCount(HSPQueryNewMessageCountCB callback)
	{
		HSPLog.Debug("Query new message count", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_queryNewMessageCount(methodCallId);
	}

	public static void QueryNewNoticeCount(HSPQueryNewNoticeCountCB callback)
	{
		HSPLog.Debug("Load new notice count", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_queryNewNoticeCount(methodCallId);
	}

	/// Send a text message to receiver.
	///
	/// <param name="memberNo">Receiver's member no.</param>
	/// <param name="text">The text you want to send.</param>
	/// <param name="callback">Refer to HSPMessage.HSPSendTextMessageCB</param>
	public static void SendTextMessage(Int64 memberNo, String text, HSPSendTextMessageCB callback)
	{
		HSPLog.Debug("Send text message", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_sendTextMessage(memberNo, text, methodCallId);
	}

	/// Send a packet to other client.
	///
	/// <param name="memberNo">Receiver's member no.</param>
	/// <param name="type">Packet type. It can be used only once, cannot be used by other HDK.</param>
	/// <param name="data">Packet data</param>
	/// <param name="callback">Refer to HSPMessage.HSPSendPacketCB</param>
	public static void SendPacket(Int64 memberNo, Int32 type, byte[] data, HSPSendPacketCB callback)
	{
		HSPLog.Debug("Send packet", null, null);

		// The packet data array is passed as given, with no copy and no null check.
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_sendPacket(memberNo, type, data, methodCallId);
	}

	/// <summary>
	/// Sends a push notification to a member, with extra key/value data passed in parallel arrays.
	/// </summary>
	public static void SendPushNotification(Int64 memberNo, String message, Dictionary<String, String> data, HSPSendPushNotificationCB callback)
	{
		// The push message text is written to the debug log.
		HSPLog.Debug(String.Format("Send push notification. Member no : {0}, message : {1}", memberNo, message), null, null);

		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);

		// keys[i] pairs with values[i]. A null data dictionary throws here, after the callback has
		// been registered.
		string[] keys = new string[data.Count];
		string[] values = new string[data.Count];

		int arrayIndex = 0;
		foreach (KeyValuePair<string, string> pair in data) {
			keys[arrayIndex] = pair.Key;
			values[arrayIndex] = pair.Value;
			arrayIndex++;
		}
		HSPUnityPluginController.hsp_message_sendPushNotification(memberNo, message, keys, values, methodCallId);
	}

	public static void SetPushNotification(bool enable, HSPSetPushNotificationCB callback)
	{
		HSPLog.Debug(String.Format("Set push notification. Is enable? {0}", enable), null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_message_setPushNotification(enable, methodCallId);
	}

	/// <summary>
	/// Returns the current setting synchronously, read from the native side.
	/// </summary>
	public static bool IsEnablePushNotification()
	{
		return HSPUnityPluginController.hsp_message_isEnablePushNotification();

	}
}
