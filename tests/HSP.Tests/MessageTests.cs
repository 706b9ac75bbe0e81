/*
 * Tests member messages: text messages loaded by message number, unread and notice counts, packets
 * and push notifications, the push setting, and the listeners that receive what is sent to the
 * member's own number. The helpers wrap each call with Sdk.Callback; Load and NewMessageCount
 * assert success before handing back their values, and SendText returns the message from the
 * callback's first argument.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace HSP.Tests
{
    public class MessageTests
    {
        static HSPMessage SendText(long memberNo, string text, out Answer sent)
        {
            HSPMessage.SendTextMessage(memberNo, text, Sdk.Callback<HSPMessage.HSPSendTextMessageCB>(out sent));
            return sent.Arg<HSPMessage>(0);
        }

        static List<HSPMessage> Load(long messageNo, int count)
        {
            HSPMessage.LoadMessagesFromMessageNo(messageNo, count, Sdk.Callback<HSPMessage.HSPLoadMessagesCB>(out Answer loaded));
            Assert.True(loaded.Result.IsSuccess());
            return loaded.Arg<List<HSPMessage>>(0);
        }

        static int NewMessageCount()
        {
            HSPMessage.QueryNewMessageCount(Sdk.Callback<HSPMessage.HSPQueryNewMessageCountCB>(out Answer count));
            Assert.True(count.Result.IsSuccess());
            return count.Arg<int>(0);
        }

        [Fact]
        public void SentTextMessagesAreLoadedFromTheirNumber()
        {
            long me = Sdk.Start().GetMemberNo();
            HSPMessage first = SendText(me + 1, "hello", out Answer sent);
            SendText(me + 1, "again", out _);

            Assert.True(sent.Result.IsSuccess());
            // Loading from the first message's number includes that message and those after it, up
            // to the count.
            List<HSPMessage> loaded = Load(first.GetMessageNo(), 10);
            Assert.Equal(new[] { "hello", "again" }, loaded.ConvertAll(m => m.GetContent()));
            Assert.Equal(me, loaded[1].GetSenderMemberNo());
            Assert.Equal(me + 1, loaded[1].GetReceiverMemberNo());
            Assert.Equal(HSPMessage.HSPMessageContentType.HSP_MESSAGECONTENTTYPE_TEXT, loaded[1].GetContentType());
            Sdk.InBuddhistEra(() => Assert.InRange(loaded[1].GetSendedDate(), DateTime.Now.AddMinutes(-1), DateTime.Now));
            // The second send got the next message number, so starting one past the first with a
            // count of 1 returns just again.
            Assert.Equal("again", Assert.Single(Load(first.GetMessageNo() + 1, 1)).GetContent());
        }

        [Fact]
        public void UnreadMessagesAreCountedUntilLoaded()
        {
            long me = Sdk.Start().GetMemberNo();
            // Counts are compared with the count at the start, as messages left unread by other
            // tests may still be there.
            int before = NewMessageCount();
            HSPMessage first = SendText(me, "one", out _);
            SendText(me, "two", out _);
            Assert.Equal(before + 2, NewMessageCount());

            // Loading the two messages marks them read, bringing the count back to where it
            // started.
            Load(first.GetMessageNo(), 2);

            Assert.Equal(before, NewMessageCount());
            HSPMessage.QueryNewNoticeCount(Sdk.Callback<HSPMessage.HSPQueryNewNoticeCountCB>(out Answer notices));
            Assert.True(notices.Result.IsSuccess());
            Assert.Equal(0, notices.Arg<int>(0));
        }

        [Fact]
        public void PacketAndPushAreSentAndThePushFlagIsKept()
        {
            long me = Sdk.Start().GetMemberNo(), other = me + 1;
            HSPMessage.SendPacket(other, 1, new byte[] { 1, 2 }, Sdk.Callback<HSPMessage.HSPSendPacketCB>(out Answer packet));
            HSPMessage.SendPushNotification(other, "hi", new Dictionary<string, string> { { "a", "1" } },
                Sdk.Callback<HSPMessage.HSPSendPushNotificationCB>(out Answer push));
            Assert.True(packet.Result.IsSuccess());
            Assert.True(push.Result.IsSuccess());

            // The listener is added once before the loop; a push to oneself while pushes are
            // disabled must not reach it, so only the enabled pass counts and the listener sees
            // one call.
            HSPMessage.AddPushNotificationReceiveListener(Sdk.Callback<HSPMessage.HSPReceivePushNotificationListener>(out Answer received));
            foreach (bool enable in new[] { false, true })
            {
                HSPMessage.SetPushNotification(enable, Sdk.Callback<HSPMessage.HSPSetPushNotificationCB>(out Answer set));
                Assert.True(set.Result.IsSuccess());
                Assert.Equal(enable, HSPMessage.IsEnablePushNotification());
                HSPMessage.SendPushNotification(me, "to myself", new Dictionary<string, string>(), Sdk.Callback<HSPMessage.HSPSendPushNotificationCB>(out _));
            }
            Assert.Single(received.Calls);
        }

        [Fact]
        public void SendsThatCannotBeServedFail()
        {
            HSPCore core = Sdk.Start();
            long me = core.GetMemberNo();
            // Member number 0 is rejected, and the message handed back has message number 0.
            Assert.Equal(0, SendText(0, "to nobody", out Answer noMember).GetMessageNo());
            SendText(me, "", out Answer empty);
            HSPMessage.SendPacket(me, 1, null, Sdk.Callback<HSPMessage.HSPSendPacketCB>(out Answer noData));
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, noMember.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, empty.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, noData.Result.GetCode());

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            SendText(me, "signed out", out Answer signedOut);
            // The signed-out set fails with NOT_LOGIN and leaves the push setting enabled.
            HSPMessage.SetPushNotification(false, Sdk.Callback<HSPMessage.HSPSetPushNotificationCB>(out Answer set));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, set.Result.GetCode());
            Assert.True(HSPMessage.IsEnablePushNotification());
        }

        [Fact]
        public void ListenersReceiveWhatIsSentToOnesOwnMemberNumber()
        {
            long me = Sdk.Start().GetMemberNo();
            HSPMessage.AddMessageReceiveListener(Sdk.Callback<HSPMessage.HSPReceiveMessageListener>(out Answer message));
            HSPMessage.AddPacketReceiveListener(Sdk.Callback<HSPMessage.HSPReceivePacketListener>(out Answer packet));
            HSPMessage.AddPushNotificationReceiveListener(Sdk.Callback<HSPMessage.HSPReceivePushNotificationListener>(out Answer push));
            // Sends to another member must not reach this member's listeners.
            SendText(me + 1, "not mine", out _);
            HSPMessage.SendPacket(me + 1, 1, new byte[] { 1 }, Sdk.Callback<HSPMessage.HSPSendPacketCB>(out _));
            Assert.Empty(message.Calls);
            Assert.Empty(packet.Calls);

            SendText(me, "to myself", out _);
            HSPMessage.SendPacket(me, 7, new byte[] { 0, 128, 255 }, Sdk.Callback<HSPMessage.HSPSendPacketCB>(out _));
            Dictionary<string, string> data = new Dictionary<string, string> { { "k1", "v1" }, { "k2", "v2" } };
            HSPMessage.SendPushNotification(me, "hi", data, Sdk.Callback<HSPMessage.HSPSendPushNotificationCB>(out _));

            Assert.Equal("to myself", message.Arg<HSPMessage>(0).GetContent());
            // The packet listener gets the game number, the packet type 7, the sender and the
            // bytes; 128 and 255 show that high byte values arrive unchanged.
            Assert.Equal(new object[] { HSPCore.GetInstance().GetGameNo(), 7, me, new byte[] { 0, 128, 255 } }, packet.Args);
            // The push listener gets the data dictionary that was sent, with the same pairs.
            Assert.Equal(data, push.Arg<Dictionary<string, string>>(0));
        }
    }
}
