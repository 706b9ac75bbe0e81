/*
 * Tests the LINE calls: the checks and sends that return bool, paging through friends added with
 * HSPUnityPluginActivity.LineAddFriend, mapping member numbers to mids, and the rejection of empty
 * or missing inputs. Friends added by other tests stay in the list, so the first test reads the
 * current total before adding its own and pages from there.
 */
using System.Collections.Generic;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class LineTests
    {
        [Fact]
        public void FriendsComeWithTheirMidsAndTheSendsSucceed()
        {
            Sdk.Start();
            Assert.True(HSPLine.IsInstalled() && HSPLine.CanAuthorize() && HSPLine.IsAccountAuthorized());
            HSPLine.LaunchLine();
            // The results of LaunchLine and LaunchLineShop aren't checked, so these lines only
            // need them not to throw.
            HSPLine.LaunchLineShop("-1");
            Assert.True(HSPLine.SendTextMessage("Hello"));

            HSPLine.QueryLineFriends(0, 10, Sdk.Callback<HSPLine.HSPQueryLineFriendsCB>(out Answer before));
            // The second argument is the total number of friends, not the size of the page.
            int known = before.Arg<int>(1);
            HSPUnityPluginActivity.LineAddFriend("Ann", "mid-ann");
            HSPUnityPluginActivity.LineAddFriend("Bob", "mid-bob");
            HSPUnityPluginActivity.LineAddFriend("Cy", "mid-cy");
            // The start index counts from 0, so Ann sits at index known and starting at known + 1
            // returns only Bob and Cy; with known = 2, Ann is at 2 and the page holds indices 3
            // and 4.
            HSPLine.QueryLineFriends(known + 1, 5, Sdk.Callback<HSPLine.HSPQueryLineFriendsCB>(out Answer friends));
            List<HSPLine.HSPLineProfile> profiles = friends.Arg<List<HSPLine.HSPLineProfile>>(0);
            List<long> memberNos = profiles.ConvertAll(p => p.GetMemberNo());
            List<string> mids = profiles.ConvertAll(p => p.GetMid());
            HSPLine.QueryMids(memberNos, Sdk.Callback<HSPLine.HSPQueryMidsCB>(out Answer midsOf));
            HSPLine.SendAppLinkMessageWithMid(mids, "t", null, null, null, null, null, null, Sdk.Callback<HSPLine.HSPSendAppLinkMessageCB>(out Answer byMid));
            HSPLine.SendAppLinkMessageWithMemberNo(memberNos, "t", null, null, null, null, null, null, Sdk.Callback<HSPLine.HSPSendAppLinkMessageCB>(out Answer byMemberNo));
            HSPLine.RegisterLineTimelineActivity(1, new List<long> { 7 }, new Dictionary<string, string> { { "k", "v" } }, "t", "t", "s",
                null, null, null, null, null, 0, 0, Sdk.Callback<HSPLine.HSPRegisterLineTimelineActivityCB>(out Answer timeline));
            HSPLine.RequestMissionSticker("sticker-1", Sdk.Callback<HSPLine.HSPRequestMissionStickerCB>(out Answer sticker));

            Assert.Equal(new List<string> { "mid-bob", "mid-cy" }, mids);
            Assert.Equal(known + 3, friends.Arg<int>(1));
            Assert.Contains(mids[0], profiles[0].GetPhotoUrl(true));
            Assert.Equal("Bob", profiles[0].GetDisplayName());
            Assert.Equal(mids[1], midsOf.Arg<Dictionary<long, string>>(0)[memberNos[1]]);
            Assert.All(new[] { friends, midsOf, byMid, byMemberNo, timeline, sticker }, a => Assert.True(a.Result.IsSuccess()));
        }

        [Fact]
        public void EmptyOrMissingInputsFail()
        {
            Sdk.Start();
            // The bool-returning sends report bad input as false, while the callback calls report
            // it as INVALID_PARAMETER.
            Assert.False(HSPLine.SendTextMessage(""));
            Assert.False(HSPLine.SendImageMessage("missing.png"));
            HSPLine.QueryLineFriends(-1, 2, Sdk.Callback<HSPLine.HSPQueryLineFriendsCB>(out Answer negative));
            HSPLine.SendAppLinkMessageWithMid(new List<string>(), "t", null, null, null, null, null, null, Sdk.Callback<HSPLine.HSPSendAppLinkMessageCB>(out Answer nobody));
            HSPLine.SendAppLinkMessageWithMemberNo(new List<long>(), "t", null, null, null, null, null, null, Sdk.Callback<HSPLine.HSPSendAppLinkMessageCB>(out Answer noMember));
            HSPLine.RequestMissionSticker("", Sdk.Callback<HSPLine.HSPRequestMissionStickerCB>(out Answer noPackage));

            // A negative start fails and still passes an empty list.
            Assert.Empty(negative.Arg<List<HSPLine.HSPLineProfile>>(0));
            Assert.All(new[] { negative, nobody, noMember, noPackage }, a => Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, a.Result.GetCode()));
        }
    }
}
