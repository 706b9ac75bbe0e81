// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Twitter, a sign-in service that signs in
// whoever asks and posts nowhere (see SignInNetwork in HSPUnityPluginActivity.Facebook.cs). A user's
// friend list holds only the friends given to TwitterAddFriend (none otherwise).
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly SignInNetwork twitter = new SignInNetwork("twitter");
        /// <summary>Per Twitter user id, the ids of its friends.</summary>
        static readonly Dictionary<string, List<long>> twitterFriends = new Dictionary<string, List<long>>();

        /// <summary>Puts a friend in a Twitter user's friend list (for a test or a run; each starts empty).</summary>
        public static void TwitterAddFriend(string idCode, long friendId)
        {
            if (!twitterFriends.ContainsKey(idCode))
            {
                twitterFriends[idCode] = new List<long>();
            }
            twitterFriends[idCode].Add(friendId);
        }

        /// <summary>The screenshot forms post the file the plugin captured under this name.</summary>
        const string twitterScreenShot = "twitterScreenShot.png";

        public static void hsp_twitter_login(bool force, int handlerNum) { twitter.Login(handlerNum); }
        public static void hsp_twitter_logout(int handlerNum) { twitter.Logout(handlerNum); }
        public static void hsp_twitter_verifyAuthentication(int handlerNum) { twitter.Verify(handlerNum); }

        public static void hsp_twitter_feed(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_twitter_feed_onFeed", handlerNum, twitter.SignedIn(doAuthentication));
        }

        public static void hsp_twitter_feedByUI(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_twitter_feedByUI_onFeed", handlerNum, twitter.SignedIn(doAuthentication));
        }

        public static void hsp_twitter_feedScreenShot(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_twitter_feedScreenShot_onFeed", handlerNum, twitter.Posted(doAuthentication, twitterScreenShot));
        }

        public static void hsp_twitter_feedScreenShotByUI(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_twitter_feedScreenShotByUI_onFeed", handlerNum, twitter.Posted(doAuthentication, twitterScreenShot));
        }

        public static void hsp_twitter_feedImagePath(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_twitter_feedImagePath_onFeed", handlerNum, twitter.Posted(doAuthentication, imagePath));
        }

        public static void hsp_twitter_feedImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_twitter_feedImagePathByUI_onFeed", handlerNum, twitter.Posted(doAuthentication, imagePath));
        }

        public static void hsp_twitter_requestUserName(string idCode, int handlerNum)
        {
            twitter.SendUserName(idCode, handlerNum);
        }

        /// <summary>The friends given for that user; an empty id answers a failure with none.</summary>
        public static void hsp_twitter_requestFriendList(string idCode, int handlerNum)
        {
            int result = twitter.IdsResult(new[] { idCode }, false);
            List<long> friends = hsp_result_isSuccess(result) ? twitterFriends.GetValueOrDefault(idCode, new List<long>()) : new List<long>();
            Send("hsp_twitter_requestFriendList_onFriendListReceive", handlerNum, friends.Count, friends, result);
        }

        /// <summary>Per id asked: the id, its user name and its profile image URL, as three blocks.</summary>
        public static void hsp_twitter_requestFriendInfos(long[] idCodes, int handlerNum)
        {
            Send("hsp_twitter_requestFriendInfos_onFriendInfosReceive", handlerNum,
                idCodes.Length, idCodes,
                idCodes.Length, idCodes.Select(id => twitter.NameOf(id.ToString())),
                idCodes.Length, idCodes.Select(id => twitter.Url(id.ToString(), "profile.png")),
                Success());
        }
    }
}
