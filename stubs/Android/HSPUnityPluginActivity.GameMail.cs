// Stand-in for the Java side (see HSPUnityPluginActivity.cs): game mail. It keeps the mails sent;
// each mail is in its sender's outgoing box and its receiver's incoming box until removed there.
using System.Collections.Generic;
using System.Linq;
using Box = HSPGameMail.HSPGameMailBoxType;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A game mail as the SDK keeps it; it is delivered at once, so received when sent.</summary>
        class GameMailItem
        {
            public long MailNo;
            public long Sender;
            public long Receiver;
            public int ContentType;
            public string Content;
            public string SentDate;
            /// <summary>Still in the sender's outgoing box [0] and in the receiver's incoming box [1].</summary>
            public bool[] InBox = { true, true };
            public bool Read;
        }

        static readonly List<GameMailItem> gameMails = new List<GameMailItem>();

        /// <summary>Whether the mail is in the signed-in member's box (HSPGameMailBoxType: 0 outgoing, 1 incoming).</summary>
        static bool GameMailInBox(GameMailItem mail, int box)
        {
            return IsSignedIn() && (box == (int)Box.HSP_GAMEMAIL_BOX_OUTGOING || box == (int)Box.HSP_GAMEMAIL_BOX_INCOMING) && mail.InBox[box] && (box == (int)Box.HSP_GAMEMAIL_BOX_OUTGOING ? mail.Sender : mail.Receiver) == memberNo;
        }

        /// <summary>The signed-in member's box, newest first, of that content type (-1: all).</summary>
        static List<GameMailItem> GameMailBox(int box, int contentType)
        {
            return gameMails.Where(m => GameMailInBox(m, box) && (contentType == -1 || m.ContentType == contentType)).Reverse().ToList();
        }

        /// <summary>A page (from 1) of the mails sent at or before the base date, and how many those are.</summary>
        public static void hsp_gameMail_loadGameMails(int contentType, int targetMailBox, string baseDate, int pageNo, int pageSize, bool updateReadenTime, int handlerNum)
        {
            int result;
            List<GameMailItem> box = MessageServed((targetMailBox == (int)Box.HSP_GAMEMAIL_BOX_OUTGOING || targetMailBox == (int)Box.HSP_GAMEMAIL_BOX_INCOMING) && pageNo > 0 && pageSize > 0, out result)
                ? GameMailBox(targetMailBox, contentType).Where(m => string.CompareOrdinal(m.SentDate, baseDate) <= 0).ToList()
                : new List<GameMailItem>();
            List<GameMailItem> page = box.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            if (updateReadenTime && targetMailBox == (int)Box.HSP_GAMEMAIL_BOX_INCOMING)
            {
                page.ForEach(m => m.Read = true);
            }
            Send("hsp_gameMail_loadGameMails_onGameMailsLoad", handlerNum, page.Count, page.Select(Issue), box.Count, result);
        }

        public static void hsp_gameMail_queryNewGameMailCount(int contentType, int handlerNum)
        {
            Send("hsp_gameMail_queryNewGameMailCount_onGameMailCountReceive", handlerNum, GameMailBox((int)Box.HSP_GAMEMAIL_BOX_INCOMING, contentType).Count(m => !m.Read), SignedInResult());
        }

        public static void hsp_gameMail_sendGameMail(long receiverMemberNo, int contentType, string content, int handlerNum)
        {
            int result;
            GameMailItem mail = null;
            if (MessageServed(receiverMemberNo > 0 && contentType >= 0, out result))
            {
                mail = new GameMailItem { MailNo = gameMails.Count + 1, Sender = memberNo, Receiver = receiverMemberNo, ContentType = contentType, Content = content, SentDate = MessageNow() };
                gameMails.Add(mail);
            }
            Send("hsp_gameMail_sendGameMail_onGameMailSend", handlerNum, mail == null ? 0 : Issue(mail), result);
        }

        public static void hsp_gameMail_removeGameMail(int gameMailNum, int targetMailBox, int handlerNum)
        {
            GameMailItem mail = Get<GameMailItem>(gameMailNum);
            int result;
            if (MessageServed(mail != null && GameMailInBox(mail, targetMailBox), out result))
            {
                mail.InBox[targetMailBox] = false;
            }
            Send("hsp_gameMail_removeGameMail_onGameMailRemove", handlerNum, result);
        }

        public static void hsp_gameMail_modifyGameMail(int gameMailNum, int contentType, string content, int handlerNum)
        {
            GameMailItem mail = Get<GameMailItem>(gameMailNum);
            int result;
            if (MessageServed(mail != null && contentType >= 0 && (GameMailInBox(mail, (int)Box.HSP_GAMEMAIL_BOX_OUTGOING) || GameMailInBox(mail, (int)Box.HSP_GAMEMAIL_BOX_INCOMING)), out result))
            {
                mail.ContentType = contentType;
                mail.Content = content;
            }
            Send("hsp_gameMail_modifyGameMail_onGameMailModify", handlerNum, result);
        }

        public static string hsp_gameMail_toString(int gameMailNum)
        {
            GameMailItem m = Get<GameMailItem>(gameMailNum);
            return m == null ? null : string.Format("[GameMail {0}] {1} -> {2} at {3}, type {4}: {5}", m.MailNo, m.Sender, m.Receiver, m.SentDate, m.ContentType, m.Content);
        }

        public static long hsp_gameMail_getMailNo(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.MailNo ?? 0; }
        public static long hsp_gameMail_getSenderMemberNo(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.Sender ?? 0; }
        public static long hsp_gameMail_getReceiverMemberNo(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.Receiver ?? 0; }
        /// <summary>Members send every mail kept here, so no sender or receiver is an administrator.</summary>
        public static bool hsp_gameMail_isSenderAdmin(int gameMailNum) { return false; }
        public static bool hsp_gameMail_isReceiverAdmin(int gameMailNum) { return false; }
        public static int hsp_gameMail_getContentType(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.ContentType ?? 0; }
        public static string hsp_gameMail_getContent(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.Content; }
        public static string hsp_gameMail_getSentDate(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.SentDate; }
        public static string hsp_gameMail_getReceivedDate(int gameMailNum) { return Get<GameMailItem>(gameMailNum)?.SentDate; }
        /// <summary>No call reserves anything: empty for a known mail.</summary>
        public static string hsp_gameMail_getReserved(int gameMailNum) { return Get<GameMailItem>(gameMailNum) == null ? null : string.Empty; }
    }
}
