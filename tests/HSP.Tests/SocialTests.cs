/*
 * Exercises the social calls of the plugin: following, blocking, member lookups by nickname, game
 * and identity-provider id, recommendation messages and friend loading. Each test calls the static
 * HSPSocial methods with callbacks made by Sdk.Callback, and each callback fills an Answer whose
 * Result and Arg values are asserted afterwards. The tests therefore rely on every callback having
 * run by the time its call returns. Following positions are measured from a count taken at the
 * start rather than assuming an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class SocialTests
    {
        /// <summary>
        /// Builds a List&lt;long&gt; so Assert.Equal compares element by element, in order, against
        /// the lists the callbacks hand back.
        /// </summary>
        static List<long> Nos(params long[] nos)
        {
            return nos.ToList();
        }

        /// <summary>
        /// Reads the number of followed members from the first callback argument. Tests take it
        /// before following so their index checks hold however many members are already followed.
        /// </summary>
        static int FollowingCount()
        {
            HSPSocial.QueryFollowingMemberCount(Sdk.Callback<HSPSocial.HSPQueryFollowingMemberCountCB>(out Answer count));
            return count.Arg<int>(0);
        }

        [Fact]
        public void FollowedMembersAreCountedAndListedByPage()
        {
            Sdk.Start();
            int before = FollowingCount();

            HSPSocial.FollowMembers(Nos(7001, 7002), Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out Answer follow));
            // Paging is by zero-based start index. With before at 3, 7001 lands at index 3 and
            // 7002 at index 4, so a page of 5 starting at 4 holds only 7002. This needs new
            // follows to be appended at the end.
            HSPSocial.QueryFollowingMembers(before + 1, 5, Sdk.Callback<HSPSocial.HSPQueryFollowingMembersCB>(out Answer page));

            Assert.True(follow.Result.IsSuccess());
            Assert.Equal(Nos(7001, 7002), follow.Arg<List<long>>(0));
            // Growth of exactly two shows that both numbers were new follows, not repeats.
            Assert.Equal(before + 2, FollowingCount());
            Assert.True(page.Result.IsSuccess());
            Assert.Equal(Nos(7002), page.Arg<List<long>>(0));
        }

        [Fact]
        public void UnfollowAndUnblockRemoveOnlyTheMembersNamed()
        {
            Sdk.Start();
            HSPSocial.FollowMembers(Nos(7101, 7102), Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out _));
            HSPSocial.BlockMembers(Nos(7103, 7104), Sdk.Callback<HSPSocial.HSPBlockMembersCB>(out Answer block));
            HSPSocial.UnfollowMembers(Nos(7101), Sdk.Callback<HSPSocial.HSPUnfollowMembersCB>(out Answer unfollow));
            HSPSocial.UnblockMembers(Nos(7104), Sdk.Callback<HSPSocial.HSPUnblockMembersCB>(out Answer unblock));
            // A page size of 1000 is meant to return the whole list, so the membership checks
            // below see every entry.
            HSPSocial.QueryFollowingMembers(0, 1000, Sdk.Callback<HSPSocial.HSPQueryFollowingMembersCB>(out Answer following));
            HSPSocial.QueryBlockingMembers(0, 1000, Sdk.Callback<HSPSocial.HSPQueryBlockingMembersCB>(out Answer blocking));
            HSPSocial.QueryBlockingMemberCount(Sdk.Callback<HSPSocial.HSPQueryBlockingMemberCountCB>(out Answer blockingCount));

            Assert.Equal(Nos(7103, 7104), block.Arg<List<long>>(0));
            Assert.True(unfollow.Result.IsSuccess());
            Assert.True(unblock.Result.IsSuccess());
            List<long> followed = following.Arg<List<long>>(0), blocked = blocking.Arg<List<long>>(0);
            Assert.Contains(7102L, followed);
            Assert.DoesNotContain(7101L, followed);
            Assert.Contains(7103L, blocked);
            Assert.DoesNotContain(7104L, blocked);
            // The count query must agree with the full list length, which holds only while fewer
            // than 1000 members are blocked.
            Assert.Equal(blocked.Count, blockingCount.Arg<int>(0));
        }

        [Fact]
        public void MemberQueriesAnswerTheMembersKeptAndAnEmptyNicknameFails()
        {
            int game = Sdk.Start().GetGameNo();
            long a = Sdk.NewMember();
            MyProfileTests.Load().ReportNickname("Nick" + a, Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out _));
            // Follows a + 1 before that member exists. The check b == a + 1 below proves member
            // numbers are handed out consecutively, so this follow lands on b and makes a one of
            // b's followers.
            HSPSocial.FollowMembers(Nos(a + 1), Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out _));
            long b = Sdk.NewMember();
            // Expected to answer the followers of b, which is why the list holds a alone.
            HSPSocial.QueryFollowers(0, 10, Sdk.Callback<HSPSocial.HSPQueryFollowersCB>(out Answer followers));
            HSPSocial.QueryMembersWithNickname("Nick" + a, 0, 10, Sdk.Callback<HSPSocial.HSPQueryMembersWithNicknameCB>(out Answer named));
            // An empty nickname must fail with INVALID_PARAMETER and still hand the callback an
            // empty list rather than null, since Assert.Empty needs a list.
            HSPSocial.QueryMembersWithNickname("", 0, 2, Sdk.Callback<HSPSocial.HSPQueryMembersWithNicknameCB>(out Answer unnamed));
            // The recommendation list leaves out b itself. Once a is followed at the next line, a
            // drops out of the second recommendation query too, so followed members are not
            // recommended.
            HSPSocial.QueryMembersRecommended(game, 0, 100000, Sdk.Callback<HSPSocial.HSPQueryMembersRecommendedCB>(out Answer recommended));
            HSPSocial.FollowMembers(Nos(a, 7301), Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out _));
            HSPSocial.QueryMembersRecommended(game, 0, 100000, Sdk.Callback<HSPSocial.HSPQueryMembersRecommendedCB>(out Answer followed));
            // Of the followed members only a has played this game; 7301 is followed but has never
            // played, so it is filtered out.
            HSPSocial.QueryFollowingMembersPlayedGame(game, 0, 10, Sdk.Callback<HSPSocial.HSPQueryFollowingMembersPlayedGameCB>(out Answer played));
            HSPSocial.QueryMembersPlayedGame(game, 0, 100000, Sdk.Callback<HSPSocial.HSPQueryMembersPlayedGameCB>(out Answer thisGame));
            HSPSocial.QueryMembersPlayedGame(game + 1, 0, 10, Sdk.Callback<HSPSocial.HSPQueryMembersPlayedGameCB>(out Answer otherGame));

            Assert.Equal(a + 1, b);
            Assert.Equal(Nos(a), followers.Arg<List<long>>(0));
            Assert.Equal(Nos(a), named.Arg<List<long>>(0));
            Assert.Empty(unnamed.Arg<List<long>>(0));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, unnamed.Result.GetCode());
            Assert.Contains(a, recommended.Arg<List<long>>(0));
            Assert.DoesNotContain(b, recommended.Arg<List<long>>(0));
            Assert.DoesNotContain(a, followed.Arg<List<long>>(0));
            Assert.Equal(Nos(a), played.Arg<List<long>>(0));
            // Intersect keeps only a and b, in the order the query gave them. Members from other
            // tests therefore don't upset the check, while the order a then b is still asserted.
            Assert.Equal(Nos(a, b), thisGame.Arg<List<long>>(0).Intersect(Nos(a, b)));
            Assert.Empty(otherGame.Arg<List<long>>(0));
        }

        [Fact]
        public void IdpIdsAndMemberNumbersMapBothWaysAlsoForFollowedMembersAndAnEmptyIdFails()
        {
            // Registers a Twitter id for the signed-in member so the lookups below can map it back
            // to that member number.
            long me = MyProfileTests.Load().GetMemberNo();
            MyProfileTests.Load().ReportIdpID(HSPDetailedProfile.HSPIDPCode.HSP_IDP_TWITTER, "tw" + me, Sdk.Callback<HSPMyProfile.HSPReportIdpIDCB>(out _));
            int before = FollowingCount();
            // The list repeats 0101@ne0. The answered dictionary keeps one key per distinct id in
            // first-seen order, as the key check below asserts.
            HSPSocial.QueryHSPMemberNos(new List<string> { "0101@ne0", "0102@ne0", "0101@ne0", "tw" + me }, Sdk.Callback<HSPSocial.HSPQueryHSPMemberNosCB>(out Answer nos));
            Dictionary<string, long> map = nos.Arg<Dictionary<string, long>>(0);
            // Feeding the member numbers back must give the exact inverse mapping, from number to
            // id.
            HSPSocial.QueryIdpIds(map.Values.ToList(), Sdk.Callback<HSPSocial.HSPQueryIdpIdsCB>(out Answer ids));
            HSPSocial.FollowMembers(Nos(7201, map["0102@ne0"], me), Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out _));
            // Reads three followed members from index before, with their Facebook ids in the
            // second argument. The middle id maps back to 0102@ne0, while the signed-in member's
            // entry differs from its Twitter id because Facebook is the provider asked.
            HSPSocial.QueryFollowingMemberIDs(HSPDetailedProfile.HSPIDPCode.HSP_IDP_FACEBOOK, before, 3, Sdk.Callback<HSPSocial.HSPQueryFollowingMemberIDsCB>(out Answer followed));
            // Starting at before + 2 with one entry selects the signed-in member, whose Twitter id
            // is answered.
            HSPSocial.QueryFollowingMemberIDs(HSPDetailedProfile.HSPIDPCode.HSP_IDP_TWITTER, before + 2, 1, Sdk.Callback<HSPSocial.HSPQueryFollowingMemberIDsCB>(out Answer twitter));
            // One empty id fails the whole lookup with INVALID_PARAMETER and an empty dictionary,
            // even though the other id is well formed.
            HSPSocial.QueryHSPMemberNos(new List<string> { "0103@ne0", "" }, Sdk.Callback<HSPSocial.HSPQueryHSPMemberNosCB>(out Answer empty));

            Assert.True(nos.Result.IsSuccess());
            Assert.Equal(new[] { "0101@ne0", "0102@ne0", "tw" + me }, map.Keys);
            Assert.Equal(me, map["tw" + me]);
            Assert.Equal(map.ToDictionary(p => p.Value, p => p.Key), ids.Arg<Dictionary<long, string>>(0));
            Assert.Equal(Nos(7201, map["0102@ne0"], me), followed.Arg<List<long>>(0));
            Assert.Equal(3, followed.Arg<List<string>>(1).Count);
            Assert.Equal("0102@ne0", followed.Arg<List<string>>(1)[1]);
            Assert.NotEqual("tw" + me, followed.Arg<List<string>>(1)[2]);
            Assert.Equal(new[] { "tw" + me }, twitter.Arg<List<string>>(1));
            Assert.Empty(empty.Arg<Dictionary<string, long>>(0));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, empty.Result.GetCode());
        }

        [Fact]
        public void RecommendingBySmsOrEmailFailsForAnEmptyAddress()
        {
            Sdk.Start();
            HSPSocial.SendRecommendingSMS("01011112222", "01033334444", "Kim", Sdk.Callback<HSPSocial.HSPSendRecommendingSMSCB>(out Answer sms));
            // An empty recipient number gives the phone-specific code, while a null email
            // recipient gives the general INVALID_PARAMETER code.
            HSPSocial.SendRecommendingSMS("01011112222", "", "Kim", Sdk.Callback<HSPSocial.HSPSendRecommendingSMSCB>(out Answer noPhone));
            HSPSocial.SendRecommendingEmail("a@example.com", "b@example.com", Sdk.Callback<HSPSocial.HSPSendRecommendingEmailCB>(out Answer mail));
            HSPSocial.SendRecommendingEmail("a@example.com", null, Sdk.Callback<HSPSocial.HSPSendRecommendingEmailCB>(out Answer noMail));

            Assert.True(sms.Result.IsSuccess());
            Assert.True(mail.Result.IsSuccess());
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PHONENUMBER, noPhone.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, noMail.Result.GetCode());
        }

        [Fact]
        public void LoadFriendsGivesAPageOfTheFriendsOnThatIdpWhoseGettersReadTheFriend()
        {
            Sdk.Start();
            HSPUnityPluginActivity.SocialAddFriend(HSPSocial.GlobalIdp.FACEBOOK, "fb-1", "One");
            HSPUnityPluginActivity.SocialAddFriend(HSPSocial.GlobalIdp.FACEBOOK, "fb-2", "Two");
            HSPUnityPluginActivity.SocialAddFriend(HSPSocial.GlobalIdp.FACEBOOK, "fb-3", "Three");
            // The start index 1 is zero-based and skips the first friend. The page size of 5
            // exceeds the two friends left, so two come back.
            HSPSocial.LoadFriends(HSPSocial.GlobalIdp.FACEBOOK, 1, 5, Sdk.Callback<HSPSocial.HSPLoadFriendsCB>(out Answer load));

            Assert.True(load.Result.IsSuccess());
            List<SocialFriendProfile> friends = load.Arg<List<SocialFriendProfile>>(0);
            Assert.Equal(new[] { "fb-2", "fb-3" }, friends.Select(f => f.GetSocialId()));
            Assert.Equal(new[] { "Two", "Three" }, friends.Select(f => f.GetSocialNickname()));
            // Each photo URL must embed that friend's social id, which ties every getter to the
            // same friend.
            Assert.All(friends, f => Assert.Contains(f.GetSocialId(), f.GetSocialPhotoUrl()));
        }
    }
}
