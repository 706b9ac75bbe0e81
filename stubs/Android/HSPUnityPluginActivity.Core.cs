// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the SDK instance and the session,
// the account calls (reset, withdraw, mapping, guest member number), the server clock and the
// before/after events of login, logout, reset and mapping.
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
        /// <summary>The before-events being delivered now, each with whether its listener made the request again.</summary>
        static readonly Dictionary<string, bool> beforeEventsSending = new Dictionary<string, bool>();

        /// <summary>
        /// Sends a before-event, except to a call that its listener makes while it is delivered (as
        /// the listeners' summaries ask): that call goes on without it and does the request. Answers
        /// whether such a call was made, so that the outer call only answers with the same result.
        /// </summary>
        static bool SendBefore(string handler)
        {
            if (beforeEventsSending.ContainsKey(handler))
            {
                beforeEventsSending[handler] = true;
                return false;
            }
            beforeEventsSending[handler] = false;
            try
            {
                Send(handler);
                return beforeEventsSending[handler];
            }
            finally
            {
                beforeEventsSending.Remove(handler);
            }
        }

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
            if (!SendBefore("hsp_core_addBeforeLoginListener_onBeforeLogin"))
            {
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
            }
            Send("hsp_core_login_onLogin", handlerNum, Success(), true);
        }

        public static void hsp_core_logout(int handlerNum)
        {
            if (!IsSignedIn())
            {
                Send("hsp_core_logout_onLogout", handlerNum, SignedInResult());
                return;
            }
            if (!SendBefore("hsp_core_addBeforeLogoutListener_onBeforeLogout"))
            {
                CoreSignOut();
                Send("hsp_core_addAfterLogoutListener_onAfterLogout");
            }
            Send("hsp_core_logout_onLogout", handlerNum, Success());
        }

        /// <summary>Ends the session; the member stays the device's member for the next login.</summary>
        static void CoreSignOut()
        {
            ticket = null;
            accessToken = null;
            state = HSPCore.HSPState.HSP_STATE_OFFLINE;
            loginType = HSPCore.HSPLoginType.UNKNOWN;
        }

        /// <summary>The session goes on under a new member number, as a new sign-in.</summary>
        static void CoreNewMember()
        {
            memberNo = ++lastMemberNo;
            signIns.Add(new KeyValuePair<long, DateTime>(memberNo, DateTime.UtcNow));
        }

        /// <summary>The account starts over: a new member number, between the before and after reset events.</summary>
        public static void hsp_core_resetAccount(int handlerNum)
        {
            int result = SignedInResult();
            if (IsSignedIn() && !SendBefore("hsp_core_addBeforeResetAccountListener_onBeforeResetAccount"))
            {
                CoreNewMember();
                Send("hsp_core_addAfterResetAccountListener_onAfterResetAccount");
            }
            Send("hsp_core_resetAccount_onAccountReset", handlerNum, result);
        }

        /// <summary>The member leaves: the session ends and the next login makes a new member.</summary>
        public static void hsp_core_withdrawAccount(int handlerNum)
        {
            int result = SignedInResult();
            if (IsSignedIn())
            {
                CoreSignOut();
                memberNo = 0;
            }
            Send("hsp_core_withdrawAccount_onAccountWithdraw", handlerNum, result);
        }

        public static void hsp_core_requestMappingToAccount(int handlerNum)
        {
            CoreMapping("hsp_core_requestMappingToAccount_onIdpIDMap", handlerNum);
        }

        public static void hsp_core_requestMappingToAccountByType(int mappingType, int handlerNum)
        {
            CoreMapping("hsp_core_requestMappingToAccount_onIdpIDMap", handlerNum);
        }

        /// <summary>Answers with the member number held before the mapping.</summary>
        public static void hsp_core_requestMappingToAccountByType(int mappingType, bool overwrite, int handlerNum)
        {
            CoreMapping("hsp_core_requestMappingToAccountByTypeOverwrite_onIdpIDMap", handlerNum, memberNo);
        }

        /// <summary>Maps the signed-in member between the before and after mapping events; the lead fields precede the result.</summary>
        static void CoreMapping(string handler, int handlerNum, params object[] lead)
        {
            int result = SignedInResult();
            if (IsSignedIn() && !SendBefore("hsp_core_addBeforeMappingToAccountListener_onBeforeMappingToAccount"))
            {
                Send("hsp_core_addAfterMappingToAccountListener_onAfterMappingToAccount");
            }
            Send(handler, handlerNum, lead, result);
        }

        /// <summary>The time now in UTC as yyyyMMddHHmmss (sent before login too, with the failure).</summary>
        public static void hsp_core_requestServerUTC(int handlerNum)
        {
            Send("hsp_core_requestServerUTC_onServerUTCReceive", handlerNum,
                NativeDate(DateTime.UtcNow), SignedInResult());
        }

        public static void hsp_core_requestChangeGuestMemberNo(int handlerNum)
        {
            int result = SignedInResult();
            if (IsSignedIn())
            {
                CoreNewMember();
            }
            Send("hsp_core_requestChangeGuestMemberNo_onChangeGuestMemberNoReceive", handlerNum, result);
        }

        /// <summary>The service properties are one object of the SDK instance.</summary>
        public static int hsp_core_getServiceProperties()
        {
            return 0;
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
