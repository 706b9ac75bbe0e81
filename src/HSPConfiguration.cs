/*
 * Exposes the native plugin's configuration settings to C# as static properties and methods, each
 * of which reads or writes the native store directly, so no value is cached on this side. Native
 * strings are converted through Util.GetSystemString before use. Launching zones and log levels
 * are translated between enum values and fixed string names by switch blocks, with fallbacks for
 * names or values not listed. A region of obsolete instance methods repeats the same native calls
 * for callers that still go through GetInstance or the public constructor.
 */
using System;
using EVDANO.Hsp;

public class HSPConfiguration
{
    /// <summary>
    /// String names the native side uses for log levels; LogLevel and the obsolete GetLogLevel and
    /// SetLogLevel translate HSPLogLevelType to and from these. The comparison is exact, so a
    /// native value such as a lowercase "high" reads back as NONE.
    /// </summary>
    private const string LOG_LEVEL_NONE = "NONE";
    private const string LOG_LEVEL_LOW = "LOW";
    private const string LOG_LEVEL_MIDDLE = "MIDDLE";
    private const string LOG_LEVEL_HIGH = "HIGH";

    /// <summary>
    /// String names the native side stores for launching zones; LaunchingZone maps each to the
    /// HSPLaunchingZoneType member of the same spelling with hyphens turned into underscores, for
    /// example "REAL-JP" to REAL_JP.
    /// </summary>
    private const string LAUNCHINGZONE_PLATFORMQA_KR = "PLATFORMQA-KR";
    private const string LAUNCHINGZONE_ALPHA_KR = "ALPHA-KR";
    private const string LAUNCHINGZONE_ALPHA_JP = "ALPHA-JP";
    private const string LAUNCHINGZONE_ALPHA_US = "ALPHA-US";
    private const string LAUNCHINGZONE_KAKAOGAME = "KAKAOGAME";
    private const string LAUNCHINGZONE_REAL_KR = "REAL-KR";
    private const string LAUNCHINGZONE_REAL_JP = "REAL-JP";
    private const string LAUNCHINGZONE_REAL_US = "REAL-US";

    /// <summary>
    /// Lazily created shared object used only to reach the obsolete instance methods; it holds no
    /// settings of its own.
    /// </summary>
    private static HSPConfiguration instance;

    /// <summary>
    /// Public, so callers can also create their own instances; since every member reads or writes
    /// native state, all instances behave the same.
    /// </summary>
    public HSPConfiguration()
    {
    }

	[Obsolete("GetInstance() is deprecated, please use static function and property instead.")]
    public static HSPConfiguration GetInstance()
    {
        // The first call creates the object and later calls return that same one; there is no
        // locking around this check.
        if (instance == null)
        {
            instance = new HSPConfiguration();
        }

        return instance;
    }

    public static string LaunchingAddress
    {
        // Each read goes to the native side, so a value changed there is seen on the next get.
        get { return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getAddressLaunching()); }
        set { HSPUnityPluginController.hsp_configuration_setAddressLaunching(value); }
    }

    public static string MarketCode
    {
        get { return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getMarketCode()); }
        set { HSPUnityPluginController.hsp_configuration_setMarketCode(value); }
    }

    public static HSPLaunchingZoneType LaunchingZone
    {
        get
        {
            // Reads the raw zone name and maps it; string switch cases are exact, case-sensitive
            // matches.
            string v = Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getLaunchingZone());
            switch (v)
            {
                case LAUNCHINGZONE_PLATFORMQA_KR:
                    return HSPLaunchingZoneType.PLATFORMQA_KR;
                case LAUNCHINGZONE_ALPHA_KR:
                    return HSPLaunchingZoneType.ALPHA_KR;
                case LAUNCHINGZONE_ALPHA_JP:
                    return HSPLaunchingZoneType.ALPHA_JP;
                case LAUNCHINGZONE_ALPHA_US:
                    return HSPLaunchingZoneType.ALPHA_US;
                case LAUNCHINGZONE_KAKAOGAME:
                    return HSPLaunchingZoneType.KAKAOGAME;
                case LAUNCHINGZONE_REAL_KR:
                    return HSPLaunchingZoneType.REAL_KR;
                case LAUNCHINGZONE_REAL_JP:
                    return HSPLaunchingZoneType.REAL_JP;
                case LAUNCHINGZONE_REAL_US:
                    return HSPLaunchingZoneType.REAL_US;
                // Any name not listed is reported as ALPHA_KR, and a null string would also fall
                // here, so this getter cannot tell an unknown stored zone from a real ALPHA_KR
                // setting.
                default:
                    return HSPLaunchingZoneType.ALPHA_KR;
            }
        }
        set
        {
            // zone starts null, but every branch, including default, assigns a name, so a non-null
            // string always reaches the native setter.
            string zone = null;
            switch (value)
            {
                case HSPLaunchingZoneType.PLATFORMQA_KR:
                    zone = LAUNCHINGZONE_PLATFORMQA_KR;
                    break;
                case HSPLaunchingZoneType.ALPHA_KR:
                    zone = LAUNCHINGZONE_ALPHA_KR;
                    break;
                case HSPLaunchingZoneType.ALPHA_JP:
                    zone = LAUNCHINGZONE_ALPHA_JP;
                    break;
                case HSPLaunchingZoneType.ALPHA_US:
                    zone = LAUNCHINGZONE_ALPHA_US;
                    break;
                case HSPLaunchingZoneType.KAKAOGAME:
                    zone = LAUNCHINGZONE_KAKAOGAME;
                    break;
                case HSPLaunchingZoneType.REAL_KR:
                    zone = LAUNCHINGZONE_REAL_KR;
                    break;
                case HSPLaunchingZoneType.REAL_JP:
                    zone = LAUNCHINGZONE_REAL_JP;
                    break;
                case HSPLaunchingZoneType.REAL_US:
                    zone = LAUNCHINGZONE_REAL_US;
                    break;
                // An enum value outside the listed cases, for example a cast integer, is stored as
                // "ALPHA-KR", matching the getter's own fallback.
                default:
                    zone = LAUNCHINGZONE_ALPHA_KR;
                    break;
            }
            // A single native call stores the chosen name after the switch; for example REAL_JP
            // writes "REAL-JP", which the getter maps back to REAL_JP.
            HSPUnityPluginController.hsp_configuration_setLaunchingZone(zone);
        }
    }

    public static HSPLogLevelType LogLevel
    {
        get
        {
            // Reads the stored level name; it is compared from HIGH downward, and anything
            // unmatched, including null, becomes NONE.
            string logLevel = Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getDebugLevel());
            if (logLevel == LOG_LEVEL_HIGH)
                return HSPLogLevelType.HIGH;
            else if (logLevel == LOG_LEVEL_MIDDLE)
                return HSPLogLevelType.MIDDLE;
            else if (logLevel == LOG_LEVEL_LOW)
                return HSPLogLevelType.LOW;
            else return HSPLogLevelType.NONE;
        }
        set
        {
            // Mirrors the getter: LOW, MIDDLE and HIGH map to their names, and NONE or any other
            // value writes "NONE", so a set followed by a get returns the same level for the four
            // listed values.
            string logLevel = null;
            switch (value)
            {
                case HSPLogLevelType.LOW:
                    logLevel = LOG_LEVEL_LOW;
                    break;
                case HSPLogLevelType.MIDDLE:
                    logLevel = LOG_LEVEL_MIDDLE;
                    break;
                case HSPLogLevelType.HIGH:
                    logLevel = LOG_LEVEL_HIGH;
                    break;
                default:
                    logLevel = LOG_LEVEL_NONE;
                    break;
            }
            HSPUnityPluginController.hsp_configuration_setDebugLevel(logLevel);
        }
    }

    public static long TimeoutTCP
    {
        // Timeouts pass straight through as long values; no range or sign check is done here, so
        // any value reaches the native side unchanged.
        get { return HSPUnityPluginController.hsp_configuration_getTimeoutTCP(); }
        set { HSPUnityPluginController.hsp_configuration_setTimeoutTCP(value); }
    }

    public static long TimeoutHTTP
    {
        get { return HSPUnityPluginController.hsp_configuration_getTimeoutHTTP(); }
        set { HSPUnityPluginController.hsp_configuration_setTimeoutHTTP(value); }
    }

    public static bool UsePush
    {
        // Each boolean flag below pairs one native getter with one native setter, with no
        // conversion in between.
        get { return HSPUnityPluginController.hsp_configuration_isUsePush(); }
        set { HSPUnityPluginController.hsp_configuration_setUsePush(value); }
    }

    public static bool UseUiForVersionCheck
    {
        get { return HSPUnityPluginController.hsp_configuration_isShowUiVersionCheck(); }
        set { HSPUnityPluginController.hsp_configuration_setShowUiVersionCheck(value); }
    }

    public static bool UseUiForMaintenance
    {
        get { return HSPUnityPluginController.hsp_configuration_isShowUiMaintenance(); }
        set { HSPUnityPluginController.hsp_configuration_setShowUiMaintenance(value); }
    }

    public static bool UseUiForWelcomeMessage
    {
        get { return HSPUnityPluginController.hsp_configuration_isShowUiWelcomeMessage(); }
        // The setter's native name differs from the getter's (setUiWelcomeMessage versus
        // isShowUiWelcomeMessage), but together they back this one flag.
        set { HSPUnityPluginController.hsp_configuration_setUiWelcomeMessage(value); }
    }

    public static string GetConfigurationInfo(string key)
    {
        // Generic key lookup for settings without a dedicated property; the key is passed as
        // given, and the native string result is converted like the others.
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getConfigurationItem(key));
    }

    public static void SetConfigurationInfo(string key, string val)
    {
        // Stores a key and value pair natively; neither argument is checked here.
        HSPUnityPluginController.hsp_configuration_setConfigurationItem(key, val);
    }

    public static bool UseWebviewHardwareAcceleration
    {
        get { return HSPUnityPluginController.hsp_configuration_isWebviewHardwareAccelerate(); }
        set { HSPUnityPluginController.hsp_configuration_setWebviewHardwareAccelerate(value); }
    }

    #region Deprecated Functions

    [Obsolete("GetConfigurationItem() is deprecated, please use GetConfigurationInfo instead.")]
    public string GetConfigurationItem(string key)
    {
        // Same native call as GetConfigurationInfo, kept as an instance method for callers holding
        // an HSPConfiguration object.
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getConfigurationItem(key));
    }

    [Obsolete("SetConfigurationItem() is deprecated, please use SetConfigurationInfo instead.")]
    public void SetConfigurationItem(string key, string val)
    {
        HSPUnityPluginController.hsp_configuration_setConfigurationItem(key, val);
    }

    [Obsolete("GetLocale() is deprecated.")]
    public string GetLocale()
    {
        // Locale is read and written only through these obsolete instance methods; no static
        // property covers it.
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getLocale());
    }

    [Obsolete("SetLocale() is deprecated.")]
    public void SetLocale(string locale)
    {
        HSPUnityPluginController.hsp_configuration_setLocale(locale);
    }

    [Obsolete("GetMarketCode() is deprecated, please use MarketCode property instead.")]
    public string GetMarketCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getMarketCode());
    }

    [Obsolete("SetMarketCode() is deprecated, please use MarketCode property instead.")]
    public void SetMarketCode(string marketCode)
    {
        HSPUnityPluginController.hsp_configuration_setMarketCode(marketCode);
    }

    [Obsolete("GetAddressLaunching() is deprecated, please use LaunchingAddress property instead.")]
    public string GetAddressLaunching()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getAddressLaunching());
    }

    [Obsolete("SetAddressLaunching() is deprecated, please use LaunchingAddress property instead.")]
    public void SetAddressLaunching(string addressLaunching)
    {
        HSPUnityPluginController.hsp_configuration_setAddressLaunching(addressLaunching);
    }

    [Obsolete("GetHeartBeatTimeInterval() is deprecated.")]
    public long GetHeartBeatTimeInterval()
    {
        // Heartbeat and refresh intervals are passed through as long values with no checks, and
        // they have no static property equivalent.
        return HSPUnityPluginController.hsp_configuration_getHeartBeatTimeInterval();
    }

    [Obsolete("SetHeartBeatTimeInterval() is deprecated.")]
    public void SetHeartBeatTimeInterval(long time)
    {
        HSPUnityPluginController.hsp_configuration_setHeartBeatTimeInterval(time);
    }

    [Obsolete("GetLncRefreshTimeInterval() is deprecated.")]
    public long GetLncRefreshTimeInterval()
    {
        return HSPUnityPluginController.hsp_configuration_getLncRefreshTimeInterval();
    }

    [Obsolete("SetLncRefreshTimeInterval() is deprecated.")]
    public void SetLncRefreshTimeInterval(long lncRefreshTimeInterval)
    {
        HSPUnityPluginController.hsp_configuration_setLncRefreshTimeInterval(lncRefreshTimeInterval);
    }

    [Obsolete("IsEnforcedDeviceLogin() is deprecated, please use GetConfigurationInfo(\"HSP_ENFORCED_DEVICE_LOGIN\") instead.")]
    public bool IsEnforcedDeviceLogin()
    {
        return HSPUnityPluginController.hsp_configuration_isEnforcedDeviceLogin();
    }

    [Obsolete("SetEnforcedDeviceLogin() is deprecated, please use SetConfigurationInfo(\"HSP_ENFORCED_DEVICE_LOGIN\", value) instead.")]
    public void SetEnforcedDeviceLogin(bool enforcedDeviceLogin)
    {
        HSPUnityPluginController.hsp_configuration_setEnforcedDeviceLogin(enforcedDeviceLogin);
    }

    [Obsolete("IsRealLaunchingZone() is deprecated.")]
    public bool IsRealLaunchingZone()
    {
        // Returns the native side's own answer; it is not derived from the LaunchingZone mapping
        // in this class.
        return HSPUnityPluginController.hsp_configuration_isRealLaunchingZone();
    }

    [Obsolete("GetLaunchingZone() is deprecated, please use LaunchingZone property instead.")]
    public string GetLaunchingZone()
    {
        // Returns the raw native zone name without the enum mapping, so an unknown name comes back
        // as stored rather than as ALPHA_KR.
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getLaunchingZone());
    }

    [Obsolete("SetLaunchingZone() is deprecated, please use LaunchingZone property instead.")]
    public void SetLaunchingZone(string launchingZone)
    {
        // Writes the caller's string as is; a name not among the launching zone constants is
        // accepted here, but LaunchingZone will then read it back as ALPHA_KR.
        HSPUnityPluginController.hsp_configuration_setLaunchingZone(launchingZone);
    }

    [Obsolete("GetLogLevel() is deprecated, please use LogLevel property instead.")]
    public HSPLogLevelType GetLogLevel()
    {
        // Same mapping as the LogLevel getter, repeated rather than delegated, so a change to one
        // must be made to both.
        string logLevel = Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getDebugLevel());
        if (logLevel == LOG_LEVEL_HIGH)
            return HSPLogLevelType.HIGH;
        else if (logLevel == LOG_LEVEL_MIDDLE)
            return HSPLogLevelType.MIDDLE;
        else if (logLevel == LOG_LEVEL_LOW)
            return HSPLogLevelType.LOW;
        else return HSPLogLevelType.NONE;
    }

    [Obsolete("SetLogLevel() is deprecated, please use LogLevel property instead.")]
    public void SetLogLevel(HSPLogLevelType type)
    {
        // Duplicates the LogLevel setter's mapping; an unlisted value writes "NONE".
        string logLevel = null;
        switch (type)
        {
            case HSPLogLevelType.LOW:
                logLevel = LOG_LEVEL_LOW;
                break;
            case HSPLogLevelType.MIDDLE:
                logLevel = LOG_LEVEL_MIDDLE;
                break;
            case HSPLogLevelType.HIGH:
                logLevel = LOG_LEVEL_HIGH;
                break;
            default:
                logLevel = LOG_LEVEL_NONE;
                break;
        }
        HSPUnityPluginController.hsp_configuration_setDebugLevel(logLevel);
    }

    [Obsolete("GetDebugLevel() is deprecated, please use LogLevel property instead.")]
    public string GetDebugLevel()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_configuration_getDebugLevel());
    }

    [Obsolete("SetDebugLevel() is deprecated, please use LogLevel property instead.")]
    public void SetDebugLevel(string debugLevel)
    {
        // Raw write of the level name with no mapping; LogLevel reads any string other than the
        // three listed names as NONE.
        HSPUnityPluginController.hsp_configuration_setDebugLevel(debugLevel);
    }

    [Obsolete("GetTimeoutTCP() is deprecated, please use TimeoutTCP property instead.")]
    public long GetTimeoutTCP()
    {
        return HSPUnityPluginController.hsp_configuration_getTimeoutTCP();
    }

    [Obsolete("SetTimeoutTCP() is deprecated, please use TimeoutTCP property instead.")]
    public void SetTimeoutTCP(long timeoutTCP)
    {
        HSPUnityPluginController.hsp_configuration_setTimeoutTCP(timeoutTCP);
    }

    [Obsolete("GetTimeoutHTTP() is deprecated, please use TimeoutHTTP property instead.")]
    public long GetTimeoutHTTP()
    {
        return HSPUnityPluginController.hsp_configuration_getTimeoutHTTP();
    }

    [Obsolete("SetTimeoutHTTP() is deprecated, please use TimeoutHTTP property instead.")]
    public void SetTimeoutHTTP(long timeoutHTTP)
    {
        HSPUnityPluginController.hsp_configuration_setTimeoutHTTP(timeoutHTTP);
    }

    [Obsolete("IsResendFailedData() is deprecated.")]
    public bool IsResendFailedData()
    {
        // Talks to the native side directly and has no static property counterpart in this class.
        return HSPUnityPluginController.hsp_configuration_isResendFailedData();
    }

    [Obsolete("SetResendFailedData() is deprecated.")]
    public void SetResendFailedData(bool isResendFailedData)
    {
        HSPUnityPluginController.hsp_configuration_setResendFailedData(isResendFailedData);
    }

    [Obsolete("IsUsePush() is deprecated, please use UsePush property instead.")]
    public bool IsUsePush()
    {
        return HSPUnityPluginController.hsp_configuration_isUsePush();
    }

    [Obsolete("SetUsePush() is deprecated, please use UsePush property instead.")]
    public void SetUsePush(bool isUsePush)
    {
        HSPUnityPluginController.hsp_configuration_setUsePush(isUsePush);
    }

    [Obsolete("IsShowUiVersionCheck() is deprecated, please use UseUiForVersionCheck property instead.")]
    public bool IsShowUiVersionCheck()
    {
        return HSPUnityPluginController.hsp_configuration_isShowUiVersionCheck();
    }

    [Obsolete("SetShowUiVersionCheck() is deprecated, please use UseUiForVersionCheck property instead.")]
    public void SetShowUiVersionCheck(bool isShowUiVersionCheck)
    {
        HSPUnityPluginController.hsp_configuration_setShowUiVersionCheck(isShowUiVersionCheck);
    }

    [Obsolete("IsShowUiMaintenance() is deprecated, please use UseUiForMaintenance property instead.")]
    public bool IsShowUiMaintenance()
    {
        return HSPUnityPluginController.hsp_configuration_isShowUiMaintenance();
    }

    [Obsolete("SetShowUiMaintenance() is deprecated, please use UseUiForMaintenance property instead.")]
    public void SetShowUiMaintenance(bool isShowUiMaintenance)
    {
        HSPUnityPluginController.hsp_configuration_setShowUiMaintenance(isShowUiMaintenance);
    }

    [Obsolete("IsShowUiWelcomeMessage() is deprecated, please use UseUiForWelcomeMessage property instead.")]
    public bool IsShowUiWelcomeMessage()
    {
        return HSPUnityPluginController.hsp_configuration_isShowUiWelcomeMessage();
    }

    [Obsolete("SetUiWelcomeMessage() is deprecated, please use UseUiForWelcomeMessage property instead.")]
    public void SetUiWelcomeMessage(bool isShowUiWelcomeMessage)
    {
        HSPUnityPluginController.hsp_configuration_setUiWelcomeMessage(isShowUiWelcomeMessage);
    }

    [Obsolete("isWebviewHardwareAccelerate() is deprecated, please use UseWebviewHardwareAcceleration property instead.")]
    public bool isWebviewHardwareAccelerate()
    {
        // Same native pair as UseWebviewHardwareAcceleration; only the lowercase method names
        // differ, and the behavior matches the property.
        return HSPUnityPluginController.hsp_configuration_isWebviewHardwareAccelerate();
    }

    [Obsolete("setWebviewHardwareAccelerate() is deprecated, please use UseWebviewHardwareAcceleration property instead.")]
    public void setWebviewHardwareAccelerate(bool webviewHardwareAccelerate)
    {
        HSPUnityPluginController.hsp_configuration_setWebviewHardwareAccelerate(webviewHardwareAccelerate);
    }

    #endregion
}
