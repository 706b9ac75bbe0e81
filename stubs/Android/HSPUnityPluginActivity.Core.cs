// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the SDK instance and the session.
using System;
using System.Collections.Generic;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static int gameNo;
        static string gameId;
        static string gameVersion;
        static long memberNo;
        static long lastMemberNo = 10000000;
        static string ticket;
        static HSPCore.HSPState state = HSPCore.HSPState.HSP_STATE_INIT;
        static HSPCore.HSPLoginType loginType = HSPCore.HSPLoginType.UNKNOWN;
        static string accessToken;
        /// <summary>Every sign-in: the member number and when.</summary>
        static readonly List<KeyValuePair<long, DateTime>> signIns = new List<KeyValuePair<long, DateTime>>();

        static bool IsSignedIn()
        {
            return state == HSPCore.HSPState.HSP_STATE_ONLINE;
        }

        public static bool hsp_core_createInstance(int gameNo, string gameId, string gameVersion, string cbGameObject)
        {
            HSPUnityPluginActivity.gameNo = gameNo;
            HSPUnityPluginActivity.gameId = gameId;
            HSPUnityPluginActivity.gameVersion = gameVersion;
            objectName = cbGameObject;
            return true;
        }

        public static void hsp_core_login(bool manualLogin, int handlerNum)
        {
            Login(HSPCore.HSPLoginType.GUEST, handlerNum);
        }

        public static void hsp_core_login_oauthprovider(int oauthProviderType, int handlerNum)
        {
            HSPCore.HSPLoginType type;
            if (!Enum.TryParse(((HSPCore.HSPOAuthProviderType)oauthProviderType).ToString(), out type))
            {
                type = HSPCore.HSPLoginType.UNKNOWN;
            }
            Login(type, handlerNum);
        }

        /// <summary>Signs the device's member in (a new member number on the first sign-in), with a new ticket.</summary>
        static void Login(HSPCore.HSPLoginType type, int handlerNum)
        {
            Send("hsp_core_addBeforeLoginListener_onBeforeLogin");
            if (memberNo == 0)
            {
                memberNo = ++lastMemberNo;
            }
            ticket = Guid.NewGuid().ToString("N");
            accessToken = Guid.NewGuid().ToString("N");
            state = HSPCore.HSPState.HSP_STATE_ONLINE;
            loginType = type;
            signIns.Add(new KeyValuePair<long, DateTime>(memberNo, DateTime.UtcNow));
            Send("hsp_core_addAfterLoginListener_onAfterLogin");
            Send("hsp_core_login_onLogin", handlerNum, Success(), true);
        }

        public static void hsp_core_logout(int handlerNum)
        {
            if (!IsSignedIn())
            {
                Send("hsp_core_logout_onLogout", handlerNum, SignedInResult());
                return;
            }
            Send("hsp_core_addBeforeLogoutListener_onBeforeLogout");
            ticket = null;
            accessToken = null;
            state = HSPCore.HSPState.HSP_STATE_OFFLINE;
            loginType = HSPCore.HSPLoginType.UNKNOWN;
            Send("hsp_core_addAfterLogoutListener_onAfterLogout");
            Send("hsp_core_logout_onLogout", handlerNum, Success());
        }

        public static void hsp_core_suspend(int handlerNum)
        {
            Send("hsp_core_suspend_onSuspend", handlerNum, SignedInResult());
        }

        public static int hsp_core_getGameNo()
        {
            return gameNo;
        }

        public static string hsp_core_getGameID()
        {
            return gameId;
        }

        public static string hsp_core_getGameVersion()
        {
            return gameVersion;
        }

        public static string hsp_core_getTicket()
        {
            return ticket;
        }

        public static int hsp_core_getState()
        {
            return (int)state;
        }

        public static long hsp_core_getMemberNo()
        {
            return memberNo;
        }

        public static int hsp_core_getLoginType()
        {
            return (int)loginType;
        }

        public static string hsp_core_getOAuthAccessToken()
        {
            return accessToken;
        }
    }
}
