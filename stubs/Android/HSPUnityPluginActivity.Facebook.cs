// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Facebook, a sign-in service that signs
// in whoever asks, posts nowhere, and maps the Facebook ids it is asked about to member numbers.
// SignInNetwork below also serves the other sign-in networks (Twitter, Kakao, Band, LINE).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>
        /// A sign-in network: the token of its login (null while signed out) and the ids it was asked
        /// about, each mapped to a member number of its own and back.
        /// </summary>
        class SignInNetwork
        {
            public readonly string Name;
            public string Token;
            readonly Dictionary<string, long> memberNos = new Dictionary<string, long>();
            readonly Dictionary<long, string> ids = new Dictionary<long, string>();

            public SignInNetwork(string name)
            {
                Name = name;
            }

            /// <summary>The controller's handler of this network for that call.</summary>
            string Handler(string call)
            {
                return "hsp_" + Name + "_" + call;
            }

            public void Login(int handlerNum)
            {
                Token = Guid.NewGuid().ToString("N");
                Send(Handler("login_onLogin"), handlerNum, Success());
            }

            public void Logout(int handlerNum)
            {
                int result = SignedIn(false);
                Token = null;
                Send(Handler("logout_onLogout"), handlerNum, result);
            }

            public void Verify(int handlerNum)
            {
                Send(Handler("verifyAuthentication_onAuthenticationVerify"), handlerNum, SignedIn(false));
            }

            /// <summary>A success while signed in (signing in first when asked to), else NOT_LOGIN.</summary>
            public int SignedIn(bool doAuthentication)
            {
                if (doAuthentication && Token == null)
                {
                    Token = Guid.NewGuid().ToString("N");
                }
                return Token != null ? Success() : Failure(Code.HSP_RESULT_CODE_NOT_LOGIN, "Not logged in to " + Name);
            }

            /// <summary>The result of posting an image file: NOT_FOUND_FILE when it is missing.</summary>
            public int Posted(bool doAuthentication, string imagePath)
            {
                return File.Exists(imagePath) ? SignedIn(doAuthentication) : Failure(Code.HSP_RESULT_CODE_NOT_FOUND_FILE, "No image file " + imagePath);
            }

            /// <summary>INVALID_PARAMETER for an empty id, or for no id where one is needed; else a success.</summary>
            public int IdsResult(string[] asked, bool needOne)
            {
                bool invalid = asked.Any(string.IsNullOrEmpty) || needOne && asked.Length == 0;
                return invalid ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "No " + Name + " id") : Success();
            }

            public string NameOf(string id)
            {
                return Name + " user " + id;
            }

            /// <summary>An address under the configured launching address.</summary>
            public string Url(string id, string file)
            {
                return ConfigurationUrlOf(Name + "/" + id + "/" + file);
            }

            public void SendUserName(string idCode, int handlerNum)
            {
                int result = IdsResult(new[] { idCode }, false);
                Send(Handler("requestUserName_onUserNameReceive"), handlerNum, hsp_result_isSuccess(result) ? NameOf(idCode) : null, result);
            }

            /// <summary>The member number of an id; an id not met before gets a new member.</summary>
            public long MemberNoOf(string id)
            {
                long memberNo;
                if (!memberNos.TryGetValue(id, out memberNo))
                {
                    memberNo = ++lastMemberNo;
                    memberNos[id] = memberNo;
                    ids[memberNo] = id;
                }
                return memberNo;
            }

            /// <summary>Answers the pairs (id, member number) of the ids asked, each once.</summary>
            public void SendMemberNos(string handler, string[] asked, int handlerNum)
            {
                int result = IdsResult(asked, false);
                string[] distinct = hsp_result_isSuccess(result) ? asked.Distinct().ToArray() : new string[0];
                Send(handler, handlerNum, distinct.Length, distinct.Select(id => new object[] { id, MemberNoOf(id) }), result);
            }

            /// <summary>Answers the pairs (member number, id) of the member numbers asked that have an id.</summary>
            public void SendIds(string handler, long[] asked, int handlerNum)
            {
                long[] known = asked.Distinct().Where(ids.ContainsKey).ToArray();
                Send(handler, handlerNum, known.Length, known.Select(memberNo => new object[] { memberNo, ids[memberNo] }), Success());
            }
        }

        class FacebookProfile
        {
            public string FacebookId;
            public long MemberNo;
        }

        class FacebookOAuth
        {
            public string ServiceProvider;
            public string AccessToken;
        }

        static readonly SignInNetwork facebook = new SignInNetwork("facebook");

        public static void hsp_facebook_login(bool force, int handlerNum) { facebook.Login(handlerNum); }
        public static void hsp_facebook_logout(int handlerNum) { facebook.Logout(handlerNum); }
        public static void hsp_facebook_verifyAuthentication(int handlerNum) { facebook.Verify(handlerNum); }

        public static void hsp_facebook_feed(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
        {
            Send("hsp_facebook_feed_onFeed", handlerNum, facebook.SignedIn(doAuthentication));
        }

        public static void hsp_facebook_feedByUI(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum)
        {
            Send("hsp_facebook_feedByUI_onFeed", handlerNum, facebook.SignedIn(doAuthentication));
        }

        /// <summary>The screenshot forms post the file the plugin captured under this name.</summary>
        const string facebookScreenShot = "facebookScreenShot.png";

        public static void hsp_facebook_uploadScreenShot(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_facebook_uploadScreenShot_onImageUpload", handlerNum, facebook.Posted(doAuthentication, facebookScreenShot));
        }

        public static void hsp_facebook_uploadScreenShotByUI(bool doAuthentication, string message, int handlerNum)
        {
            Send("hsp_facebook_uploadSreenShotByUI_onImageUpload", handlerNum, facebook.Posted(doAuthentication, facebookScreenShot));
        }

        public static void hsp_facebook_uploadImagePath(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_facebook_uploadImagePath_onImageUpload", handlerNum, facebook.Posted(doAuthentication, imagePath));
        }

        public static void hsp_facebook_uploadImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum)
        {
            Send("hsp_facebook_uploadImagePathByUI_onImageUpload", handlerNum, facebook.Posted(doAuthentication, imagePath));
        }

        public static void hsp_facebook_requestUserName(string idCode, int handlerNum)
        {
            facebook.SendUserName(idCode, handlerNum);
        }

        /// <summary>One profile per id asked (the callback's friends), in the order asked.</summary>
        public static void hsp_facebook_queryHSPMemberNos(string[] fbIDs, int handlerNum)
        {
            int result = facebook.IdsResult(fbIDs, false);
            int[] profiles = hsp_result_isSuccess(result)
                ? fbIDs.Select(id => Issue(new FacebookProfile { FacebookId = id, MemberNo = facebook.MemberNoOf(id) })).ToArray()
                : new int[0];
            Send("hsp_facebook_queryHSPMemberNos_onHSPMemberNosReceive", handlerNum, profiles.Length, profiles, result);
        }

        public static void hsp_facebook_sendAppRequest(string[] fbIDs, string message, int handlerNum)
        {
            Send("hsp_facebook_sendAppRequest_onAppRequestSend", handlerNum, facebook.IdsResult(fbIDs, true));
        }

        /// <summary>The OAuth information of the Facebook login, or -1 while signed out.</summary>
        public static int hsp_facebook_getOAuthInfo()
        {
            return facebook.Token == null ? -1 : Issue(new FacebookOAuth { ServiceProvider = HSPCore.HSPOAuthProviderType.FACEBOOK.ToString(), AccessToken = facebook.Token });
        }

        public static string hsp_facebookProfile_toString(int facebookProfileNum)
        {
            FacebookProfile profile = Get<FacebookProfile>(facebookProfileNum);
            return profile == null ? null : string.Format("Facebook ID : {0}, Member no : {1}", profile.FacebookId, profile.MemberNo);
        }

        public static string hsp_facebookProfile_getFacebookId(int facebookProfileNum) { return Get<FacebookProfile>(facebookProfileNum)?.FacebookId; }
        public static long hsp_facebookProfile_getMemberNo(int facebookProfileNum) { return Get<FacebookProfile>(facebookProfileNum)?.MemberNo ?? 0; }
        /// <summary>The profiles answer the friends' ids that the game asked about.</summary>
        public static bool hsp_facebookProfile_isMyFriend(int facebookProfileNum) { return Get<FacebookProfile>(facebookProfileNum) != null; }

        public static string hsp_oAuth20_getServiceProvider(int oAuth20Num) { return Get<FacebookOAuth>(oAuth20Num)?.ServiceProvider; }
        /// <summary>The stand-in holds no application keys.</summary>
        public static string hsp_oAuth20_getConsumerKey(int oAuth20Num) { return null; }
        public static string hsp_oAuth20_getConsumerSecret(int oAuth20Num) { return null; }
        public static bool hsp_oAuth20_hasAccessToken(int oAuth20Num) { return Get<FacebookOAuth>(oAuth20Num)?.AccessToken != null; }
        public static string hsp_oAuth20_getAccessToken(int oAuth20Num) { return Get<FacebookOAuth>(oAuth20Num)?.AccessToken; }
    }
}
