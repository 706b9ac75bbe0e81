// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the SDK configuration, one settings
// table; each set stores, each get reads it back, and an unset item reads as its default.
using System.Collections.Generic;
using System.Globalization;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        static T Setting<T>(string name, T unset)
        {
            object value;
            return settings.TryGetValue(name, out value) ? (T)value : unset;
        }

        public static void hsp_configuration_setEnforcedDeviceLogin(bool value) { settings["enforcedDeviceLogin"] = value; }
        public static bool hsp_configuration_isEnforcedDeviceLogin() { return Setting("enforcedDeviceLogin", false); }
        public static void hsp_configuration_setHeartBeatTimeInterval(long value) { settings["heartBeatTimeInterval"] = value; }
        public static long hsp_configuration_getHeartBeatTimeInterval() { return Setting("heartBeatTimeInterval", 60000L); }
        public static void hsp_configuration_setConfigurationItem(string key, string value) { settings["item." + key] = value; }
        public static string hsp_configuration_getConfigurationItem(string key) { return Setting<string>("item." + key, null); }
        public static void hsp_configuration_setLaunchingZone(string value) { settings["launchingZone"] = value; }
        public static string hsp_configuration_getLaunchingZone() { return Setting("launchingZone", "ALPHA-KR"); }
        public static bool hsp_configuration_isRealLaunchingZone() { return hsp_configuration_getLaunchingZone().StartsWith("REAL"); }
        /// <summary>The launching server is this machine unless a game sets another address.</summary>
        public static void hsp_configuration_setAddressLaunching(string value) { settings["addressLaunching"] = value; }
        public static string hsp_configuration_getAddressLaunching() { return Setting("addressLaunching", "localhost"); }
        /// <summary>A URL on the launching address; null for an empty path (an unknown name).</summary>
        static string ConfigurationUrlOf(string path)
        {
            return string.IsNullOrEmpty(path) ? null : "http://" + hsp_configuration_getAddressLaunching() + "/" + path;
        }
        public static void hsp_configuration_setLncRefreshTimeInterval(long value) { settings["lncRefreshTimeInterval"] = value; }
        public static long hsp_configuration_getLncRefreshTimeInterval() { return Setting("lncRefreshTimeInterval", 3600000L); }
        public static void hsp_configuration_setDebugLevel(string value) { settings["debugLevel"] = value; }
        public static string hsp_configuration_getDebugLevel() { return Setting("debugLevel", "NONE"); }
        public static void hsp_configuration_setLocale(string value) { settings["locale"] = value; }
        public static string hsp_configuration_getLocale() { return Setting("locale", CultureInfo.CurrentCulture.Name); }
        public static void hsp_configuration_setMarketCode(string value) { settings["marketCode"] = value; }
        public static string hsp_configuration_getMarketCode() { return Setting("marketCode", "GG"); }
        public static void hsp_configuration_setStoreId(string value) { settings["storeId"] = value; }
        public static void hsp_configuration_setTimeoutTCP(long value) { settings["timeoutTCP"] = value; }
        public static long hsp_configuration_getTimeoutTCP() { return Setting("timeoutTCP", 10000L); }
        public static void hsp_configuration_setTimeoutHTTP(long value) { settings["timeoutHTTP"] = value; }
        public static long hsp_configuration_getTimeoutHTTP() { return Setting("timeoutHTTP", 10000L); }
        public static void hsp_configuration_setUiWelcomeMessage(bool value) { settings["uiWelcomeMessage"] = value; }
        public static bool hsp_configuration_isShowUiWelcomeMessage() { return Setting("uiWelcomeMessage", true); }
        public static void hsp_configuration_setShowUiVersionCheck(bool value) { settings["uiVersionCheck"] = value; }
        public static bool hsp_configuration_isShowUiVersionCheck() { return Setting("uiVersionCheck", true); }
        public static void hsp_configuration_setShowUiMaintenance(bool value) { settings["uiMaintenance"] = value; }
        public static bool hsp_configuration_isShowUiMaintenance() { return Setting("uiMaintenance", true); }
        public static void hsp_configuration_setUsePush(bool value) { settings["usePush"] = value; }
        public static bool hsp_configuration_isUsePush() { return Setting("usePush", false); }
        public static void hsp_configuration_setResendFailedData(bool value) { settings["resendFailedData"] = value; }
        public static bool hsp_configuration_isResendFailedData() { return Setting("resendFailedData", false); }
        public static void hsp_configuration_setWebviewHardwareAccelerate(bool value) { settings["webviewHardwareAccelerate"] = value; }
        public static bool hsp_configuration_isWebviewHardwareAccelerate() { return Setting("webviewHardwareAccelerate", false); }
    }
}
