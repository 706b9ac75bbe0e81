/*
 * Tests game mail: sending, paged loading from the incoming and outgoing boxes, new-mail counts,
 * removal and change, and the failures for bad input or a signed-out member. The helpers wrap each
 * call with Sdk.Callback and return the Answer or its first argument; Load always takes the
 * current time as its base date, so it sees all mails already sent.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Box = HSPGameMail.HSPGameMailBoxType;

namespace HSP.Tests
{
    /// <summary>Each test uses its own content type, so the mails of the other tests stay out of its loads.</summary>
    public class GameMailTests
    {
        static HSPGameMail Send(long receiver, int contentType, string content, out Answer sent)
        {
            HSPGameMail.SendGameMail(receiver, contentType, content, Sdk.Callback<HSPGameMail.HSPSendGameMailCB>(out sent));
            // Gives the callback's first argument, the sent mail, so a test can remove or change
            // that mail afterwards.
            return sent.Arg<HSPGameMail>(0);
        }

        static Answer Load(int contentType, Box box, int pageNo, int pageSize, bool updateReadTime = false)
        {
            HSPGameMail.LoadGameMails(contentType, box, DateTime.Now, pageNo, pageSize, updateReadTime,
                Sdk.Callback<HSPGameMail.HSPLoadGameMailsForPageCB>(out Answer loaded));
            return loaded;
        }

        static int NewCount(int contentType)
        {
            HSPGameMail.QueryNewGameMailCount(contentType, Sdk.Callback<HSPGameMail.HSPQueryNewGameMailCountCB>(out Answer count));
            Assert.True(count.Result.IsSuccess());
            return count.Arg<int>(0);
        }

        static List<string> Contents(Answer loaded)
        {
            Assert.True(loaded.Result.IsSuccess());
            return loaded.Arg<List<HSPGameMail>>(0).ConvertAll(m => m.GetContent());
        }

        [Fact]
        public void SentMailsAreLoadedFromTheOutgoingBox()
        {
            long me = Sdk.Start().GetMemberNo();
            Send(me + 1, 701, "gift A", out Answer sent);
            Send(me + 2, 701, "gift B", out _);

            Assert.True(sent.Result.IsSuccess());
            Answer loaded = Load(701, Box.HSP_GAMEMAIL_BOX_OUTGOING, 1, 10);
            // The outgoing box lists newest first, and the load's second argument is the total for
            // the content type, here 2.
            Assert.Equal(new[] { "gift B", "gift A" }, Contents(loaded));
            Assert.Equal(2, loaded.Arg<int>(1));
            HSPGameMail mail = loaded.Arg<List<HSPGameMail>>(0)[1];
            Assert.Equal(me, mail.GetSenderMemberNo());
            Assert.Equal(me + 1, mail.GetReceiverMemberNo());
            Assert.Equal(701, mail.GetContentType());
            Assert.Equal(mail.GetSentDate(), mail.GetReceivedDate());
            Sdk.InBuddhistEra(() => Assert.InRange(mail.GetReceivedDate(), DateTime.Now.AddMinutes(-1), DateTime.Now));
        }

        [Fact]
        public void APageHoldsItsShareOfTheMailsUpToTheBaseDateWithTheirTotal()
        {
            long me = Sdk.Start().GetMemberNo();
            foreach (string content in new[] { "one", "two", "three" })
            {
                Send(me, 702, content, out _);
            }

            // Pages count from 1 and list newest first: with one, two, three sent in that order,
            // page 1 of size 2 holds three and two, leaving one on page 2, while the total stays
            // 3.
            Answer second = Load(702, Box.HSP_GAMEMAIL_BOX_INCOMING, 2, 2);
            Assert.Equal(new[] { "one" }, Contents(second));
            Assert.Equal(3, second.Arg<int>(1));
            Answer earlier = null;
            // A base date a day back excludes all three mails, since they were sent just now.
            Sdk.InBuddhistEra(() => HSPGameMail.LoadGameMails(702, Box.HSP_GAMEMAIL_BOX_INCOMING, DateTime.Now.AddDays(-1), 1, 10, false,
                Sdk.Callback<HSPGameMail.HSPLoadGameMailsForPageCB>(out earlier)));
            Assert.Empty(Contents(earlier));
        }

        [Fact]
        public void IncomingMailsStayNewUntilLoadedWithTheReadTimeUpdated()
        {
            long me = Sdk.Start().GetMemberNo();
            Send(me, 703, "one", out _);
            Send(me, 703, "two", out _);
            Assert.Equal(2, NewCount(703));

            // Loading without updateReadTime leaves the count alone; with it, only the mail on the
            // loaded page stops being new, so a page of one drops the count from 2 to 1.
            Load(703, Box.HSP_GAMEMAIL_BOX_INCOMING, 1, 10);
            Assert.Equal(2, NewCount(703));
            Load(703, Box.HSP_GAMEMAIL_BOX_INCOMING, 1, 1, true);
            Assert.Equal(1, NewCount(703));
        }

        [Fact]
        public void RemoveTakesAMailOutOfOneBoxAndModifyChangesIt()
        {
            long me = Sdk.Start().GetMemberNo();
            // Sending to oneself puts the mail in both boxes, which lets removal from one box be
            // checked against the other.
            HSPGameMail mail = Send(me, 704, "gift", out _);

            mail.RemoveGameMail(Box.HSP_GAMEMAIL_BOX_OUTGOING, Sdk.Callback<HSPGameMail.HSPRemoveGameMailCB>(out Answer removed));
            // The second removal from the same box fails, as the mail is no longer in it.
            mail.RemoveGameMail(Box.HSP_GAMEMAIL_BOX_OUTGOING, Sdk.Callback<HSPGameMail.HSPRemoveGameMailCB>(out Answer again));
            // The change reaches the copy in the incoming box, which then reads opened.
            mail.ModifyGameMail(704, "opened", Sdk.Callback<HSPGameMail.HSPModifyGameMailCB>(out Answer modified));

            Assert.True(removed.Result.IsSuccess());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, again.Result.GetCode());
            Assert.True(modified.Result.IsSuccess());
            Assert.Empty(Contents(Load(704, Box.HSP_GAMEMAIL_BOX_OUTGOING, 1, 10)));
            Assert.Equal(new[] { "opened" }, Contents(Load(704, Box.HSP_GAMEMAIL_BOX_INCOMING, 1, 10)));
        }

        [Fact]
        public void RequestsThatCannotBeServedFail()
        {
            HSPCore core = Sdk.Start();
            long me = core.GetMemberNo();
            Send(me, -1, "no type", out Answer noType);
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, noType.Result.GetCode());
            // Content type -1 is rejected for loading as well as for sending.
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, Load(-1, Box.HSP_GAMEMAIL_BOX_INCOMING, 0, 10).Result.GetCode());

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            Send(me, 705, "signed out", out Answer signedOut);

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            // Once signed out, the same content type -1 gives NOT_LOGIN, so the sign-in check
            // comes before the parameter check.
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, Load(-1, Box.HSP_GAMEMAIL_BOX_INCOMING, 1, 10).Result.GetCode());
        }
    }
}
