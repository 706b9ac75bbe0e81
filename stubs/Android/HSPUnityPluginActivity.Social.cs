// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the social graph. It keeps whom each
// member follows and blocks and the IdP ids it has mapped; member searches answer from the members
// kept here (sign-ins, reported profiles, follows and blocks); the friends on a global IdP are only
// those given to SocialAddFriend (none otherwise).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A friend on a global IdP, as LoadFriends issues it.</summary>
        class SocialFriend
        {
            public string Id;
            public string Nickname;
            public string PhotoUrl;
        }

        /// <summary>Per member: the members it follows, and the members it blocks, in the order added.</summary>
        static readonly Dictionary<long, List<long>> socialFollowing = new Dictionary<long, List<long>>();
        static readonly Dictionary<long, List<long>> socialBlocking = new Dictionary<long, List<long>>();
        /// <summary>Every IdP id mapped so far and its member number.</summary>
        static readonly Dictionary<string, long> socialIdpIds = new Dictionary<string, long>();
        static long socialLastMemberNo = 20000000;
        /// <summary>The friends on each global IdP, in the order given.</summary>
        static readonly List<(HSPSocial.GlobalIdp Idp, SocialFriend Friend)> socialFriends = new List<(HSPSocial.GlobalIdp, SocialFriend)>();

        /// <summary>Puts a friend on a global IdP in the friend list (for a test or a run; it starts empty).</summary>
        public static void SocialAddFriend(HSPSocial.GlobalIdp globalIdp, string id, string nickname)
        {
            socialFriends.Add((globalIdp, new SocialFriend { Id = id, Nickname = nickname, PhotoUrl = ConfigurationUrlOf("photo/" + id + ".png") }));
        }

        /// <summary>The signed-in member's list in that table.</summary>
        static List<long> SocialKept(Dictionary<long, List<long>> table)
        {
            List<long> kept;
            if (!table.TryGetValue(memberNo, out kept))
            {
                table[memberNo] = kept = new List<long>();
            }
            return kept;
        }

        /// <summary>Adds the members to the signed-in member's list (once each) and gives them back.</summary>
        static IEnumerable<long> SocialKeep(Dictionary<long, List<long>> table, long[] members)
        {
            List<long> kept = SocialKept(table);
            foreach (long member in members)
            {
                if (!kept.Contains(member))
                {
                    kept.Add(member);
                }
            }
            return members;
        }

        /// <summary>The members from index on, count at most.</summary>
        static List<long> SocialPage(IEnumerable<long> members, long index, long count)
        {
            return members.Skip((int)Math.Clamp(index, 0, int.MaxValue)).Take((int)Math.Clamp(count, 0, int.MaxValue)).ToList();
        }

        /// <summary>
        /// Answers a member list: its count, the member numbers from index on (count at most), then
        /// the result. The list is read only on success; a failure answers an empty list.
        /// </summary>
        static void SocialAnswerMembers(string handler, int handlerNum, int result, Func<IEnumerable<long>> members, long index = 0, long count = int.MaxValue)
        {
            List<long> page = hsp_result_isSuccess(result) ? SocialPage(members(), index, count) : new List<long>();
            Send(handler, handlerNum, page.Count, page, result);
        }

        /// <summary>The members who signed in to that game, in the order of their first sign-in.</summary>
        static IEnumerable<long> SocialPlayed(int game)
        {
            return signIns.Select(s => s.Key).Distinct().Where(m => ProfilePlayedGame(m) == game);
        }

        /// <summary>Success while signed in, unless one of the given ids or addresses is empty: then a failure of that code.</summary>
        static int SocialResult(int code, params string[] ids)
        {
            return IsSignedIn() && ids.Any(string.IsNullOrEmpty) ? Failure(code, "Empty id or address") : SignedInResult();
        }

        /// <summary>
        /// The member number of an IdP id: the member who reported it, else the one mapped to it; an
        /// id not seen before gets a new member number.
        /// </summary>
        static long SocialMemberNoOf(string idpId)
        {
            long member = profiles.Values.Where(p => p.IdpIDs.ContainsValue(idpId)).Select(p => p.MemberNo).FirstOrDefault();
            if (member == 0 && !socialIdpIds.TryGetValue(idpId, out member))
            {
                socialIdpIds[idpId] = member = ++socialLastMemberNo;
            }
            return member;
        }

        /// <summary>
        /// The IdP id of a member number: the one it reported (for that IdP code, when one is given),
        /// else the one mapped to it; a number not seen before gets "idp" and the number.
        /// </summary>
        static string SocialIdpIdOf(long member, int idpCode = -1)
        {
            ProfileRecord profile;
            string reported = !profiles.TryGetValue(member, out profile) ? null
                : profile.IdpIDs.Where(p => idpCode < 0 || p.Key == idpCode).OrderBy(p => p.Key).Select(p => p.Value).FirstOrDefault(id => !string.IsNullOrEmpty(id));
            if (reported != null)
            {
                return reported;
            }
            string idpId = socialIdpIds.FirstOrDefault(p => p.Value == member).Key ?? "idp" + member.ToString(CultureInfo.InvariantCulture);
            socialIdpIds[idpId] = member;
            return idpId;
        }

        public static void hsp_social_followMembers(long[] memberNos, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_followMembers_onMembersFollow", handlerNum, SignedInResult(), () => SocialKeep(socialFollowing, memberNos));
        }

        public static void hsp_social_blockMembers(long[] memberNos, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_blockMembers_onMembersBlock", handlerNum, SignedInResult(), () => SocialKeep(socialBlocking, memberNos));
        }

        public static void hsp_social_unfollowMembers(long[] memberNos, int handlerNum)
        {
            if (IsSignedIn())
            {
                SocialKept(socialFollowing).RemoveAll(memberNos.Contains);
            }
            Send("hsp_social_unfollowMembers_onMembersUnfollow", handlerNum, SignedInResult());
        }

        public static void hsp_social_unblockMembers(long[] memberNos, int handlerNum)
        {
            if (IsSignedIn())
            {
                SocialKept(socialBlocking).RemoveAll(memberNos.Contains);
            }
            Send("hsp_social_unblockMembers_onMembersUnblock", handlerNum, SignedInResult());
        }

        public static void hsp_social_queryFollowingMemberCount(int handlerNum)
        {
            Send("hsp_social_queryFollowingMemberCount_onMemberCountReceive", handlerNum, IsSignedIn() ? SocialKept(socialFollowing).Count : 0, SignedInResult());
        }

        public static void hsp_social_queryBlockingMemberCount(int handlerNum)
        {
            Send("hsp_social_queryBlockingMemberCount_onMemberCountReceive", handlerNum, IsSignedIn() ? SocialKept(socialBlocking).Count : 0, SignedInResult());
        }

        public static void hsp_social_queryFollowingMembers(int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryFollowingMembers_onMembersReceive", handlerNum, SignedInResult(), () => SocialKept(socialFollowing), index, count);
        }

        public static void hsp_social_queryBlockingMembers(int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryBlockingMembers_onMembersReceive", handlerNum, SignedInResult(), () => SocialKept(socialBlocking), index, count);
        }

        public static void hsp_social_queryFollowers(int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryFollowers_onMembersReceive", handlerNum, SignedInResult(),
                () => socialFollowing.Where(f => f.Value.Contains(memberNo)).Select(f => f.Key), index, count);
        }

        /// <summary>Members who played that game, less the signed-in member and the members it follows or blocks.</summary>
        public static void hsp_social_queryMembersRecommended(int gameNo, int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryMembersRecommended_onMembersReceive", handlerNum, SignedInResult(),
                () => SocialPlayed(gameNo).Where(m => m != memberNo).Except(SocialKept(socialFollowing)).Except(SocialKept(socialBlocking)), index, count);
        }

        /// <summary>The members whose reported nickname is that one; an empty nickname answers a failure.</summary>
        public static void hsp_social_queryMembersWithNickname(string nickname, int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryMembersWithNickname_onMembersReceive", handlerNum, SocialResult(Code.HSP_RESULT_CODE_INVALID_PARAMETER, nickname),
                () => profiles.Values.Where(p => p.Nickname == nickname).Select(p => p.MemberNo), index, count);
        }

        public static void hsp_social_queryMembersPlayedGame(int gameNo, int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryMembersPlayedGame_onMembersReceive", handlerNum, SignedInResult(), () => SocialPlayed(gameNo), index, count);
        }

        public static void hsp_social_queryFollowingMembersPlayedGame(int gameNo, int index, int count, int handlerNum)
        {
            SocialAnswerMembers("hsp_social_queryFollowingMembersPlayedGame_onMembersReceive", handlerNum, SignedInResult(),
                () => SocialKept(socialFollowing).Intersect(SocialPlayed(gameNo)), index, count);
        }

        /// <summary>A page of the followed members, then their IdP ids for that IdP code in the same order.</summary>
        public static void hsp_social_queryFollowingMemberIDs(int idpCode, int index, int count, int handlerNum)
        {
            List<long> page = IsSignedIn() ? SocialPage(SocialKept(socialFollowing), index, count) : new List<long>();
            Send("hsp_social_queryFollowingMemberIDs_onMemberIDsReceive", handlerNum, page.Count, page, page.Count, page.Select(m => SocialIdpIdOf(m, idpCode)).ToList(), SignedInResult());
        }

        public static void hsp_social_sendRecommendingSMS(string senderPhoneNo, string receiverPhoneNo, string receiverName, int handlerNum)
        {
            Send("hsp_social_sendRecommendingSMS_onSMSSend", handlerNum, SocialResult(Code.HSP_RESULT_CODE_INVALID_PHONENUMBER, senderPhoneNo, receiverPhoneNo));
        }

        public static void hsp_social_sendRecommendingEmail(string senderEmail, string receiverEmail, int handlerNum)
        {
            Send("hsp_social_sendRecommendingEmail_onEmailSend", handlerNum, SocialResult(Code.HSP_RESULT_CODE_INVALID_PARAMETER, senderEmail, receiverEmail));
        }

        /// <summary>Each IdP id asked for (once) and its member number; an empty id answers a failure.</summary>
        public static void hsp_social_queryHSPMemberNos(string[] idpIds, int handlerNum)
        {
            int result = SocialResult(Code.HSP_RESULT_CODE_INVALID_PARAMETER, idpIds);
            List<string> ids = hsp_result_isSuccess(result) ? idpIds.Distinct().ToList() : new List<string>();
            Send("hsp_social_queryHSPMemberNos_onHSPMemberNosReceive", handlerNum, ids.Count, ids.Select(id => new object[] { id, SocialMemberNoOf(id) }).ToList(), result);
        }

        /// <summary>Each member number asked for (once) and its IdP id.</summary>
        public static void hsp_social_queryIdpIds(long[] memberNos, int handlerNum)
        {
            List<long> members = IsSignedIn() ? memberNos.Distinct().ToList() : new List<long>();
            Send("hsp_social_queryIdpIds_onOauthIDsReceive", handlerNum, members.Count, members.Select(m => new object[] { m, SocialIdpIdOf(m) }).ToList(), SignedInResult());
        }

        /// <summary>The friends given on that IdP from index on, count at most.</summary>
        public static void hsp_social_loadFriends(int globalIdpNum, int index, int count, int handlerNum)
        {
            List<int> friends = !IsSignedIn() ? new List<int>() : socialFriends.Where(f => (int)f.Idp == globalIdpNum)
                .Skip(Math.Max(index, 0)).Take(Math.Max(count, 0)).Select(f => Issue(f.Friend)).ToList();
            Send("hsp_social_loadFriends_onCompletion", handlerNum, friends.Count, friends, SignedInResult());
        }

        public static string hsp_social_getSocialId(int socialFriendProfileNum)
        {
            return Get<SocialFriend>(socialFriendProfileNum)?.Id;
        }

        public static string hsp_social_getSocialNickname(int socialFriendProfileNum)
        {
            return Get<SocialFriend>(socialFriendProfileNum)?.Nickname;
        }

        public static string hsp_social_getSocialPhotoUrl(int socialFriendProfileNum)
        {
            return Get<SocialFriend>(socialFriendProfileNum)?.PhotoUrl;
        }

        public static string hsp_social_toString(int socialFriendProfileNum)
        {
            SocialFriend friend = Get<SocialFriend>(socialFriendProfileNum);
            return friend == null ? null : string.Format("[SocialFriendProfile] {0} {1} {2}", friend.Id, friend.Nickname, friend.PhotoUrl);
        }
    }
}
