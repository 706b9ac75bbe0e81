/// <summary>
/// Exposes HSP service properties by forwarding calls to native plugin functions in
/// HSPUnityPluginController. LoadServiceProperties registers a callback and passes only its integer
/// handle to the native load call; the outcome arrives later through HSPLoadServicePropertiesCB.
/// GetWebURL and GetServerAddress turn an enum member into a fixed string key before the native
/// lookup and convert the native result with Util.GetSystemString. GetLaunchingState and
/// GetMaxRankingSize return native integers directly, the first cast to HSPLaunchingState. The
/// class keeps no fields of its own.
/// </summary>
public class HSPServiceProperties
{
    /// <summary>
    /// GetLaunchingState casts the native integer straight to this enum, so these numbers must stay
    /// equal to the codes the plugin returns. They are not contiguous: 0 to 4, then 8, 10, 20, 91,
    /// 92, 98, 99 and 255.
    /// </summary>
    public enum HSPLaunchingState
    {
        HSP_LAUNCHINGSTATE_OK                          = 0,

        HSP_LAUNCHINGSTATE_GAME_INFO_FAIL              = 1,

        HSP_LAUNCHINGSTATE_CLIENT_VERSION_FAIL         = 2,

        HSP_LAUNCHINGSTATE_CLIENT_LATESET_VERSION_EXIST= 3,

        HSP_LAUNCHINGSTATE_DRAMETOR_INSPECTION          = 4,

        HSP_LAUNCHINGSTATE_GAME_INSPECTION             = 8,

        HSP_LAUNCHINGSTATE_PLATFORM_INSPECTION         = 10,

        HSP_LAUNCHINGSTATE_RESOURCE_UPDATE_FAIL        = 20,

        HSP_LAUNCHINGSTATE_BLOCKED_DEVICE              = 91,

        HSP_LAUNCHINGSTATE_NOT_USABLE_DEVICE           = 92,

        HSP_LAUNCHINGSTATE_SERVICE_CLOSED              = 98,

        HSP_LAUNCHINGSTATE_INTERNAL_ERROR              = 99,

        HSP_LAUNCHINGSTATE_ACCESS_DENIED               = 255,
    }

    /// <summary>
    /// The numbers here are not sent anywhere; GetServerAddress maps each member to an upper-case
    /// string key. A new member needs a matching case there.
    /// </summary>
    public enum HSPServerName
    {
        HSP_SERVERNAME_NOTICE            = 0,

        HSP_SERVERNAME_GAME_INDICATOR_BIP= 1,

        HSP_SERVERNAME_MFS               = 2,

        HSP_SERVERNAME_CS                = 3,

        HSP_SERVERNAME_IMAGE             = 4,

        HSP_SERVERNAME_IMAGE_RESIZE      = 5,

        HSP_SERVERNAME_GAME_PLUS         = 6,

        HSP_SERVERNAME_STABILITY_BIP     = 7,

        HSP_SERVERNAME_SILOS             = 8,

        HSP_SERVERNAME_LOGIN             = 9,

        HSP_SERVERNAME_GAMESVR           = 10,

        HSP_SERVERNAME_NOMAD             = 11,

        HSP_SERVERNAME_RTA_BIP           = 12,

        HSP_SERVERNAME_PHOTO             = 13,

        HSP_SERVERNAME_LCS               = 14,
    }

    /// <summary>
    /// As with HSPServerName, only the string key chosen in GetWebURL reaches the plugin. A member
    /// added here without a case there is looked up with an empty key.
    /// </summary>
    public enum HSPWebName
    {
        HSP_WEBNAME_PRIVACY_URL          = 0,

        HSP_WEBNAME_TERMS_URL            = 1,

        HSP_WEBNAME_SMART_TERMS_URL      = 2,

        HSP_WEBNAME_DOWNLOAD_URL         = 3,

        HSP_WEBNAME_SMS_CERT_HELP_URL    = 4,

        HSP_WEBNAME_FAQ_URL              = 5,

        HSP_WEBNAME_PUNISH_INFO_URL      = 6,

        HSP_WEBNAME_MINI_BANNER_URL      = 7,

        HSP_WEBNAME_WEB_CS_URL           = 8,

        HSP_WEBNAME_GAME_REDIRECTION     = 9,

        HSP_WEBNAME_WEBUIBASE            = 10,

        HSP_WEBNAME_TOAST_EVENT_URL      = 11,
    }

    /** 
     * Callback for load service properties.
     */
    public interface HSPLoadServicePropertiesCB
    {
        /// <summary>
        /// This method triggere when service properties have been loaded successfully from HSP server.
        /// </summary>
        /// <param name="result">
        /// HSP operation result.
        /// </param>
        void OnServicePropertiesLoad(HSPResult result);
    }

    /// <summary>
    /// Load service properties of current HSP integration information.
    /// </summary>
    /// <param name="callback">
    /// Callback method to get load service properties result.
    /// </param>
    public void LoadServiceProperties(HSPLoadServicePropertiesCB callback)
    {
        // Logging happens before registration, so the line appears even if the native call that
        // follows does nothing.
        EVDANO.Hsp.HSPLog.Debug("Load service properties");

        // The callback object stays on the managed side; the native call gets only this integer
        // handle.
        int hnd = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
        // Returns at once with no result; any outcome is delivered through OnServicePropertiesLoad
        // on the registered callback.
        HSPUnityPluginController.hsp_serviceProperties_loadServiceProperties(hnd);
    }

    /// <summary>
    /// Get web URL by web name.
    /// </summary>
    /// <returns>
    /// Web URL.
    /// </returns>
    /// <param name="webName">
    /// Web name.
    /// </param>
    public string GetWebURL(HSPWebName webName)
    {
        // Stays empty unless one of the cases below matches.
        string param = string.Empty;

        // Each member maps to a camelCase key. For example, HSP_WEBNAME_FAQ_URL becomes "faqUrl",
        // and that key is what the native lookup receives.
        switch(webName)
        {
        case HSPWebName.HSP_WEBNAME_PRIVACY_URL:
            param = "privacyUrl";
            break;
        case HSPWebName.HSP_WEBNAME_TERMS_URL:
            param = "termsUrl";
            break;
        case HSPWebName.HSP_WEBNAME_SMART_TERMS_URL:
            param = "smartTermsUrl";
            break;
        case HSPWebName.HSP_WEBNAME_DOWNLOAD_URL:
            param = "downloadUrl";
            break;
        case HSPWebName.HSP_WEBNAME_SMS_CERT_HELP_URL:
            param = "smsCertHelpUrl";
            break;
        case HSPWebName.HSP_WEBNAME_FAQ_URL:
            param = "faqUrl";
            break;
        case HSPWebName.HSP_WEBNAME_PUNISH_INFO_URL:
            param = "punishInfoUrl";
            break;
        case HSPWebName.HSP_WEBNAME_MINI_BANNER_URL:
            param = "miniBannerUrl";
            break;
        case HSPWebName.HSP_WEBNAME_WEB_CS_URL:
            param = "webCSUrl";
            break;
        case HSPWebName.HSP_WEBNAME_GAME_REDIRECTION:
            param = "gameRedirectionUrl";
            break;
        case HSPWebName.HSP_WEBNAME_WEBUIBASE:
            param = "webUiBase";
            break;
        case HSPWebName.HSP_WEBNAME_TOAST_EVENT_URL:
            param = "toastEventUrl";
            break;
        // An integer cast to HSPWebName that matches no member lands here. The native call still
        // happens, with the key left empty.
        default:
            break;
        }

        // The native return value goes through Util.GetSystemString before it is handed back; the
        // result is fetched on every call and not cached.
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_serviceProperties_getWebURL(param));
    }

    /// <summary>
    /// Get server address by server type.
    /// </summary>
    /// <returns>
    /// Server address.
    /// </returns>
    /// <param name="serverName">
    /// Server name.
    /// </param>
    public string GetServerAddress(HSPServerName serverName)
    {
        // Stays empty unless one of the cases below matches.
        string param = string.Empty;

        // Keys here are upper-case names, unlike the camelCase web keys. For example,
        // HSP_SERVERNAME_NOMAD becomes "NOMAD".
        switch(serverName)
        {
        case HSPServerName.HSP_SERVERNAME_NOTICE:
            param = "NOTICE";
            break;
        case HSPServerName.HSP_SERVERNAME_GAME_INDICATOR_BIP:
            param = "GAME_INDICATOR_BIP";
            break;
        case HSPServerName.HSP_SERVERNAME_MFS:
            param = "MFS";
            break;
        case HSPServerName.HSP_SERVERNAME_CS:
            param = "CS";
            break;
        case HSPServerName.HSP_SERVERNAME_IMAGE:
            param = "IMAGE";
            break;
        case HSPServerName.HSP_SERVERNAME_IMAGE_RESIZE:
            param = "IMAGE_RESIZE";
            break;
        case HSPServerName.HSP_SERVERNAME_GAME_PLUS:
            param = "GAME_PLUS";
            break;
        case HSPServerName.HSP_SERVERNAME_STABILITY_BIP:
            param = "STABILITY_BIP";
            break;
        case HSPServerName.HSP_SERVERNAME_SILOS:
            param = "SILOS";
            break;
        case HSPServerName.HSP_SERVERNAME_LOGIN:
            param = "LOGIN";
            break;
        case HSPServerName.HSP_SERVERNAME_GAMESVR:
            param = "GAMESVR";
            break;
        case HSPServerName.HSP_SERVERNAME_NOMAD:
            param = "NOMAD";
            break;
        case HSPServerName.HSP_SERVERNAME_RTA_BIP:
            param = "RTA_BIP";
            break;
        case HSPServerName.HSP_SERVERNAME_PHOTO:
            param = "PHOTO";
            break;
        case HSPServerName.HSP_SERVERNAME_LCS:
            param = "LCS";
            break;
        // An unlisted value still reaches the native call, with an empty key.
        default:
            break;
        }

        // The conversion matches GetWebURL; both lookups go through a string key, not the enum
        // number.
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_serviceProperties_getServerAddress(param));
    }

    /// <summary>
    /// Get launching state of current game.
    /// </summary>
    /// <returns>
    /// The launching state.
    /// </returns>
    public HSPLaunchingState GetLaunchingState()
    {
        // A C# enum cast does not check its value, so a native code with no named member, say 5,
        // comes back as an unnamed HSPLaunchingState rather than an error.
        return (HSPLaunchingState)HSPUnityPluginController.hsp_serviceProperties_getLaunchingState();
    }

    /// <summary>
    /// Gets the max ranking size of the this game.
    /// For example, if this method returned 100, your customer service center can request only the ranking with ranking number between 0 and 99.
    /// </summary>
    /// <returns>
    /// Maximum game ranking size.
    /// </returns>
    public int GetMaxRankingSize()
    {
        // Passed through from the plugin unchanged, with no range check on this side.
        return HSPUnityPluginController.hsp_serviceProperties_getMaxRankingSize();
    }
}
