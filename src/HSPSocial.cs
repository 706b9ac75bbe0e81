using System.Collections.Generic;

/// <summary>
/// This class provides social data of HSP services.
/// </summary>
public class HSPSocial
{
    /// <summary>
    /// Every operation is static, so an instance carries no state.
    /// </summary>
    public HSPSocial(){}

    /// <summary>
    /// Cast to int for the plugin in LoadFriends, so these numbers must match the native side.
    /// </summary>
    public enum GlobalIdp
    {
        FACEBOOK        = 0,

        GOOGLE_PLUS     = 1,

        APPLE_GAMECENTER= 2,
    }

    /// <summary>
    /// Callback interface to follow members.
    /// </summary>
    public interface HSPFollowMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when the following members are completed
        /// </summary>
        /// <param name="memberNos">
        /// A member no list that followed.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersFollow(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to block members.
    /// </summary>
    public interface HSPBlockMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when the following members are completed
        /// </summary>
        /// <param name="memberNos">
        /// A member no list that blocked.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersBlock(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to unfollow members.
    /// </summary>
    public interface HSPUnfollowMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when the following members are completed
        /// </summary>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersUnfollow(HSPResult result);
    }

    /// <summary>
    /// Callback interface to unblock members.
    /// </summary>
    public interface HSPUnblockMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when the following members are completed
        /// </summary>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersUnblock(HSPResult result);
    }

    /// <summary>
    /// Callback interface to query how many following members.
    /// </summary>
    public interface HSPQueryFollowingMemberCountCB
    {
        /// <summary>
        /// Callback's method that triggered when query following count are completed.
        /// </summary>
        /// <param name="count">
        /// A member count that following.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMemberCountReceive(int count, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query how many blocked members.
    /// </summary>
    public interface HSPQueryBlockingMemberCountCB
    {
        /// <summary>
        /// Callback's method that triggered when query blocking count are completed.
        /// </summary>
        /// <param name="count">
        /// A member count that blocking.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMemberCountReceive(int count, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query following members.
    /// </summary>
    public interface HSPQueryFollowingMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when query following members are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list that following.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query blocking members.
    /// </summary>
    public interface HSPQueryBlockingMembersCB
    {
        /// <summary>
        /// Callback's method that triggered when query blocking members are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list that blocking.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query followers.
    /// </summary>
    public interface HSPQueryFollowersCB
    {
        /// <summary>
        /// Callback's method that triggered when query followers are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list that followered.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query recommended members.
    /// </summary>
    public interface HSPQueryMembersRecommendedCB
    {
        /// <summary>
        /// Callback's method that triggered when query recommended members are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A recommended member list that recommended by CP.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query members with specific nickname.
    /// </summary>
    public interface HSPQueryMembersWithNicknameCB
    {
        /// <summary>
        /// Callback's method that triggered when query members with specific nickname are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list queried.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query members with phone numbers.
    /// </summary>
    public interface HSPQueryMembersWithPhoneNoCB
    {
        /// <summary>
        /// Callback's method that triggered when query members with phone numbers are completed.
        /// </summary>
        /// <param name="memberNoMap">
        /// A phone number and member no map.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(Dictionary<string, long> memberNoMap, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query members played a specific game.
    /// </summary>
    public interface HSPQueryMembersPlayedGameCB
    {
        /// <summary>
        /// Callback's method that triggered when query members who played specific game are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list queried.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query following members played a specific game.
    /// </summary>
    public interface HSPQueryFollowingMembersPlayedGameCB
    {
        /// <summary>
        /// Callback's method that triggered when query following members who played specific game are completed.
        /// </summary>
        /// <param name="memberNos">
        /// A member list queried.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMembersReceive(List<long> memberNos, HSPResult result);
    }

    /// <summary>
    /// Callback interface to query following IDP IDs.
    /// </summary>
    public interface HSPQueryFollowingMemberIDsCB
    {
        /// <summary>
        /// Callback's method that triggered when the following memberNo and IDP IDs queried.
        /// </summary>
        /// <param name="memberNos">
        /// A memberNo list queried.
        /// </param>
        /// <param name="idpIds">
        /// A IDP ID list queried.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnMemberIDsReceive(List<long> memberNos, List<string> idpIds, HSPResult result);
    }

    /// <summary>
    /// Callback interface to send recommending SMS.
    /// </summary>
    public interface HSPSendRecommendingSMSCB
    {
        /// <summary>
        /// Callback's method that triggered when to send recommending SMS completed.
        /// </summary>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnSMSSend(HSPResult result);
    }

    /// <summary>
    /// Callback interface to send recommending E-mail.
    /// </summary>
    public interface HSPSendRecommendingEmailCB
    {
        /// <summary>
        /// Callback's method that triggered when to send recommending E-mail completed.
        /// </summary>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnEmailSend(HSPResult result);
    }

    /// <summary>
    /// Callback interface to query HSP Member nos.
    /// </summary>
    public interface HSPQueryHSPMemberNosCB
    {
        /// <summary>
        /// Callback's method that triggered when to query HSP member no completed.
        /// </summary>
        /// <param name="memberNoMap">
        /// A idp id and member no map.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void onHSPMemberNosReceive(Dictionary<string, long> memberNoMap, HSPResult result);
    }

    /// <summary>
    /// Callback interface for query IDP IDs.
    /// </summary>
    public interface HSPQueryIdpIdsCB
    {
        /// <summary>
        /// Callback's method that triggered when to query IDP IDs completed.
        /// </summary>
        /// <param name="oauthIDMap">
        /// A MemberNo and IDP ID map.
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void onOauthIDsReceive(Dictionary<long, string> oauthIDMap, HSPResult result);
    }

    /// <summary>
    /// Callback interface for load friends.
    /// @deprecated
    /// </summary>
    public interface HSPLoadFriendsCB
    {
        /// <summary>
        /// Callback's method that triggered when load friends completed.
        /// </summary>
        /// <param name="friendProfileList">
        /// A friend profile list.
        /// Force Object
        /// </param>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void onCompletion(List<SocialFriendProfile> friendProfileList, HSPResult result);
    }

    /// <summary>
    /// Follow members.
    /// </summary>
    /// <param name="memberNos">
    /// A member no list that followed.
    /// </param>
    /// <param name="callback">
    /// Callback method to get followe members result.
    /// </param>
    public static void FollowMembers(List<long> memberNos, HSPFollowMembersCB callback)
    {
        // Each call registers its callback first and then passes only the integer handle to the
        // plugin, which reports back by that handle.
        EVDANO.Hsp.HSPLog.Debug("Follow members");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // The list is copied into an array because the plugin call takes long[]; a null list
        // throws here, after the callback is already registered.
        var follows = new long[memberNos.Count];
        int i=0;
        foreach(var follow in memberNos)
        {
            follows[i] = follow;
            i++;
        }

        HSPUnityPluginController.hsp_social_followMembers(follows, hnd);
    }

    /// <summary>
    /// Block members.
    /// </summary>
    /// <param name="memberNos">
    /// A member no list that blocked.
    /// </param>
    /// <param name="callback">
    /// Callback method to get Block members result.
    /// </param>
    public static void BlockMembers(List<long> memberNos, HSPBlockMembersCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Block members");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same copy as in FollowMembers, and a null list fails here in the same way.
        var blocks = new long[memberNos.Count];
        int i=0;
        foreach(var block in memberNos)
        {
            blocks[i] = block;
            i++;
        }

        HSPUnityPluginController.hsp_social_blockMembers(blocks, hnd);
    }

    /// <summary>
    /// Unfollow members.
    /// </summary>
    /// <param name="memberNos">
    /// A member no list that unfollowed.
    /// </param>
    /// <param name="callback">
    /// Callback method to get Unfollow members result.
    /// </param>
    public static void UnfollowMembers(List<long> memberNos, HSPUnfollowMembersCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Unfollow members");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same copy as in FollowMembers; the result callback gets no member list back, only the
        // result.
        var unfollows = new long[memberNos.Count];
        int i=0;
        foreach(var unfollow in memberNos)
        {
            unfollows[i] = unfollow;
            i++;
        }

        HSPUnityPluginController.hsp_social_unfollowMembers(unfollows, hnd);
    }

    /// <summary>
    /// Unblock members.
    /// </summary>
    /// <param name="memberNos">
    /// A member no list that unblocked.
    /// </param>
    /// <param name="callback">
    /// Callback method to get Unblock members result.
    /// </param>
    public static void UnblockMembers(List<long> memberNos, HSPUnblockMembersCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Unblock members");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same copy as in FollowMembers; the result callback gets no member list back.
        var unblocks = new long[memberNos.Count];
        int i=0;
        foreach(var unblock in memberNos)
        {
            unblocks[i] = unblock;
            i++;
        }

        HSPUnityPluginController.hsp_social_unblockMembers(unblocks, hnd);
    }

    /// <summary>
    /// Query members count that the target member followed.
    /// </summary>
    /// <param name="callback">
    /// Callback method to get the target count.
    /// </param>
    public static void QueryFollowingMemberCount(HSPQueryFollowingMemberCountCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Query following members count");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryFollowingMemberCount(hnd);
    }

    /// <summary>
    /// Query members count that the target member blocked.
    /// </summary>
    /// <param name="callback">
    /// Callback method to get the target count.
    /// </param>
    public static void QueryBlockingMemberCount(HSPQueryBlockingMemberCountCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Query blocking members count");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryBlockingMemberCount(hnd);
    }

    /// <summary>
    /// Query members that the target member followed.
    /// </summary>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get members.
    /// </param>
    public static void QueryFollowingMembers(int index, int count, HSPQueryFollowingMembersCB callback)
    {
        // index and count are passed through unchecked; the paging rules belong to the plugin and
        // server.
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query following members. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryFollowingMembers(index, count, hnd);
    }

    /// <summary>
    /// Query members that the target member blocked.
    /// </summary>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get members.
    /// </param>
    public static void QueryBlockingMembers(int index, int count, HSPQueryBlockingMembersCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query blocking members. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryBlockingMembers(index, count, hnd);
    }

    /// <summary>
    /// members that follow the target member.
    /// </summary>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get members.
    /// </param>
    public static void QueryFollowers(int index, int count, HSPQueryFollowersCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query followers. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryFollowers(index, count, hnd);
    }

    /// <summary>
    /// Query members that recommended by CP.
    /// </summary>
    /// <param name="gameNo">
    /// A game no relation recommended members.
    /// </param>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the recommended members.
    /// </param>
    public static void QueryMembersRecommended(int gameNo, int index, int count, HSPQueryMembersRecommendedCB callback)
    {
        // gameNo is left out of the log message but is still sent to the plugin.
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query recommended members. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryMembersRecommended(gameNo, index, count, hnd);

    }

    /// <summary>
    /// Query members with specific nickname.
    /// </summary>
    /// <param name="nickname">
    /// A nickname.
    /// </param>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the members.
    /// </param>
    public static void QueryMembersWithNickname(string nickname, int index, int count, HSPQueryMembersWithNicknameCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query members with nickname. Nickname : {0}, Index : {1}, Count : {2}", nickname, index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryMembersWithNickname(nickname, index, count, hnd);
    }

    /// <summary>
    /// Query members played a specific game.
    /// </summary>
    /// <param name="gameNo">
    /// A target game no.
    /// </param>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the members.
    /// </param>
    public static void QueryMembersPlayedGame(int gameNo, int index, int count, HSPQueryMembersPlayedGameCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query members played game. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryMembersPlayedGame(gameNo, index, count, hnd);
    }

    /// <summary>
    /// Query following members played a specific game.
    /// </summary>
    /// <param name="gameNo">
    /// A target game no.
    /// </param>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the followed members.
    /// </param>
    public static void QueryFollowingMembersPlayedGame(int gameNo, int index, int count, HSPQueryFollowingMembersPlayedGameCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query following members played game. Index : {0}, Count : {1}", index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_queryFollowingMembersPlayedGame(gameNo, index, count, hnd);
    }

    /// <summary>
    /// Query IDP IDs about a member that the target member followed.
    /// </summary>
    /// <param name="idpCode">
    /// The target IDP code.
    /// </param>
    /// <param name="index">
    /// search index cursor.
    /// </param>
    /// <param name="count">
    /// A count want to get.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the IDP IDs.
    /// </param>
    public static void QueryFollowingMemberIDs(HSPDetailedProfile.HSPIDPCode idpCode, int index, int count, HSPQueryFollowingMemberIDsCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Query following member IDs. IDP code : {0}, Index : {1}, Count : {2}", idpCode, index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        // The IDP code is sent as its integer value, so HSPDetailedProfile.HSPIDPCode must keep
        // numbers that the plugin knows.
        HSPUnityPluginController.hsp_social_queryFollowingMemberIDs((int)idpCode, index, count, hnd);
    }

    /// <summary>
    /// Send recommending SMS.
    /// </summary>
    /// <param name="senderPhoneNo">
    /// A SMS sender's phone no.
    /// </param>
    /// <param name="receiverPhoneNo">
    /// A SMS receiver's phone no.
    /// </param>
    /// <param name="receiverName">
    /// A receiver's name.
    /// </param>
    /// <param name="callback">
    /// Callback method to get sent SMS result.
    /// </param>
    public static void SendRecommendingSMS(string senderPhoneNo, string receiverPhoneNo, string receiverName, HSPSendRecommendingSMSCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Send recommending SMS. Sender : {0}, Receiver : {1}, Receiver name : {2}", senderPhoneNo, receiverPhoneNo, receiverName));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_sendRecommendingSMS(senderPhoneNo, receiverPhoneNo, receiverName, hnd);
    }

    /// <summary>
    /// Send recommending E-mail.
    /// </summary>
    /// <param name="senderEmail">
    /// A E-mail sender's.
    /// </param>
    /// <param name="receiverEmail">
    /// A E-mail receiver's.
    /// </param>
    /// <param name="callback">
    /// Callback method to get sent E-mail result.
    /// </param>
    public static void SendRecommendingEmail(string senderEmail, string receiverEmail, HSPSendRecommendingEmailCB callback)
    {
        // The message text reads SMS but this call sends e-mail; only the log text is affected.
        EVDANO.Hsp.HSPLog.Debug(string.Format("Send recommending SMS. Sender : {0}, Receiver : {1}", senderEmail, receiverEmail));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_social_sendRecommendingEmail(senderEmail, receiverEmail, hnd);
    }

    /// <summary>
    /// Query HSP member nos.
    /// The result account format is "phone number@ne0".
    /// </summary>
    /// <param name="idpIds">
    /// Your database team aggregated those Account list.
    /// </param>
    /// <param name="callback">
    /// Callback method to get a list of members between IDPID and the HSP memberNo.
    /// </param>
    public static void QueryHSPMemberNos(List<string> idpIds, HSPQueryHSPMemberNosCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Query HSP member no");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Copied into string[] for the plugin; the result map is keyed by these IDP IDs.
        var ids = new string[idpIds.Count];
        int i=0;
        foreach(var id in idpIds)
        {
            ids[i] = id;
            i++;
        }

        HSPUnityPluginController.hsp_social_queryHSPMemberNos(ids, hnd);
    }

    /// <summary>
    /// Query IDP IDs.
    /// </summary>
    /// <param name="memberNos">
    /// A member no list to query.
    /// </param>
    /// <param name="callback">
    /// Callback method to get the IDP IDs.
    /// </param>
    public static void QueryIdpIds(List<long> memberNos, HSPQueryIdpIdsCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Query IDP IDs");

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Copied into long[] for the plugin; the result map is keyed by member number.
        var targetNos = new long[memberNos.Count];
        int i=0;
        foreach(var no in memberNos)
        {
            targetNos[i] = no;
            i++;
        }

        HSPUnityPluginController.hsp_social_queryIdpIds(targetNos, hnd);
    }

    /// <summary>
    /// Load friends.
    /// @deprecated
    /// </summary>
    /// <param name="globalIdp">
    /// Query target IDP.
    /// </param>
    /// <param name="index">
    /// Index.
    /// </param>
    /// <param name="count">
    /// Count.
    /// </param>
    /// <param name="callback">
    /// Callback method to get friend profile list.
    /// </param>
    public static void LoadFriends(GlobalIdp globalIdp, int index, int count, HSPLoadFriendsCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(string.Format("Load friends. IDP : {0}, Index : {1}, Count : {2}", globalIdp, index, count));

        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        // globalIdp is sent as its integer value, so the GlobalIdp numbers must match the plugin.
        HSPUnityPluginController.hsp_social_loadFriends((int)globalIdp, index, count, hnd);
    }
}
