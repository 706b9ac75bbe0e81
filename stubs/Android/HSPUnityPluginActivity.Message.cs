// Stand-in for the Java side (see HSPUnityPluginActivity.cs): messages and push. It keeps the
// messages sent; a message, packet or push sent to one's own member number arrives at once through
// the incoming-message listeners (a push only while push notifications are on).
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A message as the SDK keeps it.</summary>
        class MessageItem
        {
            public long MessageNo;
            public long Sender;
            public long Receiver;
            public int ContentType;
            public string Content;
            public string SendedDate;
            public bool Read;
        }

        static readonly List<MessageItem> messages = new List<MessageItem>();
        /// <summary>The member's push setting, on until turned off; what IsEnablePushNotification reads.</summary>
        static bool messagePushEnabled = true;

        /// <summary>
        /// Whether the call is served, and its result: NOT_LOGIN while no member is signed in,
        /// INVALID_PARAMETER when the arguments cannot be served, else a success. Used by messages,
        /// game mail and member data storage.
        /// </summary>
        static bool MessageServed(bool valid, out int result)
        {
            result = !IsSignedIn() || valid ? SignedInResult() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Invalid parameter");
            return IsSignedIn() && valid;
        }

        /// <summary>Now, in the form the date getters parse.</summary>
        static string MessageNow()
        {
            return NativeDate(DateTime.Now);
        }

        static bool MessageToMe(MessageItem message)
        {
            return IsSignedIn() && message.Receiver == memberNo;
        }

        public static void hsp_message_loadMessagesFromMessageNo(long messageNo, int count, int handlerNum)
        {
            List<MessageItem> found = messages.Where(m => IsSignedIn() && m.MessageNo >= messageNo && (m.Sender == memberNo || m.Receiver == memberNo))
                .Take(count).ToList();
            found.Where(MessageToMe).ToList().ForEach(m => m.Read = true);
            Send("hsp_message_loadMessagesFromMessageNo_onMessagesLoad", handlerNum, found.Count, found.Select(Issue), SignedInResult());
        }

        public static void hsp_message_queryNewMessageCount(int handlerNum)
        {
            Send("hsp_message_queryNewMessageCount_onNewMessageCountReceive", handlerNum, messages.Count(m => MessageToMe(m) && !m.Read), SignedInResult());
        }

        /// <summary>Notices come from an administrator and no call here sends one, so none is unread.</summary>
        public static void hsp_message_queryNewNoticeCount(int handlerNum)
        {
            Send("hsp_message_queryNewNoticeCount_onNewNoticeCountReceive", handlerNum, 0, SignedInResult());
        }

        public static void hsp_message_sendTextMessage(long memberNo, string text, int handlerNum)
        {
            int result;
            MessageItem message = null;
            if (MessageServed(memberNo > 0 && !string.IsNullOrEmpty(text), out result))
            {
                message = new MessageItem { MessageNo = messages.Count + 1, Sender = HSPUnityPluginActivity.memberNo, Receiver = memberNo,
                    ContentType = (int)HSPMessage.HSPMessageContentType.HSP_MESSAGECONTENTTYPE_TEXT, Content = text, SendedDate = MessageNow() };
                messages.Add(message);
            }
            Send("hsp_message_sendTextMessage_onMessageSend", handlerNum, message == null ? 0 : Issue(message), result);
            if (message != null && MessageToMe(message))
            {
                Send("hsp_message_addMessageReceiveListener_onMessageReceive", Issue(message));
            }
        }

        public static void hsp_message_sendPacket(long memberNo, int type, byte[] data, int handlerNum)
        {
            int result;
            bool sent = MessageServed(memberNo > 0 && data != null, out result);
            Send("hsp_message_sendPacket_onPacketSend", handlerNum, result);
            if (sent && memberNo == HSPUnityPluginActivity.memberNo)
            {
                Send("hsp_message_addPacketReceiveListener_onPacketReceive", gameNo, type, memberNo, Convert.ToBase64String(data));
            }
        }

        public static void hsp_message_sendPushNotification(long memberNo, string message, string[] keys, string[] values, int handlerNum)
        {
            int result;
            bool sent = MessageServed(memberNo > 0, out result);
            Send("hsp_message_sendPushNotification_onPushNotificationSend", handlerNum, result);
            if (sent && memberNo == HSPUnityPluginActivity.memberNo && messagePushEnabled)
            {
                Send("hsp_message_addPushNotificationReceiveListener_onPushNotificationReceive", keys.Length, keys.Zip(values, (k, v) => new[] { k, v }));
            }
        }

        public static void hsp_message_setPushNotification(bool enable, int handlerNum)
        {
            int result;
            if (MessageServed(true, out result))
            {
                messagePushEnabled = enable;
            }
            Send("hsp_message_setPushNotification_onPushNotificationSet", handlerNum, result);
        }

        public static bool hsp_message_isEnablePushNotification() { return messagePushEnabled; }

        public static string hsp_message_toString(int messageNum)
        {
            MessageItem m = Get<MessageItem>(messageNum);
            return m == null ? null : string.Format("[Message {0}] {1} -> {2} at {3}: {4}", m.MessageNo, m.Sender, m.Receiver, m.SendedDate, m.Content);
        }

        public static long hsp_message_getMessageNo(int messageNum) { return Get<MessageItem>(messageNum)?.MessageNo ?? 0; }
        public static long hsp_message_getSenderMemberNo(int messageNum) { return Get<MessageItem>(messageNum)?.Sender ?? 0; }
        public static long hsp_message_getReceiverMemberNo(int messageNum) { return Get<MessageItem>(messageNum)?.Receiver ?? 0; }
        public static int hsp_message_getContentType(int messageNum) { return Get<MessageItem>(messageNum)?.ContentType ?? 0; }
        public static string hsp_message_getContent(int messageNum) { return Get<MessageItem>(messageNum)?.Content; }
        public static string hsp_message_getSendedDate(int messageNum) { return Get<MessageItem>(messageNum)?.SendedDate; }
        /// <summary>Members send every message kept here, so no sender or receiver is an administrator.</summary>
        public static bool hsp_message_isSenderAdmin(int messageNum) { return false; }
        public static bool hsp_message_isReceiverAdmin(int messageNum) { return false; }
    }
}
