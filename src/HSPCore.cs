using System;
using System.Collections.Generic;
using EVDANO.Hsp;


/// <summary>
/// The entry class for HSP Core.
/// The class provids methods for login, logout, suspend, etc.
/// 
/// <para>
/// Note that you should call CreateInstance method before you use this class to get an instance.
/// </para>
/// 
/// <para>
/// Sample code:
/// </para>
/// 
/// <para>
/// 
///     
/// <para>
/// void Awake()
/// </para>
/// {
/// <para>
///     // NOTE
/// </para>
/// <para>
///     // Use GameObject's name to attach HSPUnityPlugin script !!!!!!!!!!
/// </para>
/// <para>
///     // You should change to the HSPUnityPlugin object name.
/// </para>
/// <para>
///     // Game No, Game ID and Game version are issued by HSP Component
/// </para>
/// <para>
///     HSPCore.CreateInstance(1234, "YOUR_GAME_ID", "1005006000");
/// </para> <para>
///     HSPCore.GetInstance();
/// </para> <para>
///     HSPCore.GetInstance().Login(new HSPLoginListener(this));
/// </para>
/// <para>
/// }
/// </para>
/// 
/// <para>
/// public class HSPLoginListener : HSPCore.HSPLoginCB
/// </para>
/// {
/// <para>
///    public void OnLogin (HSPResult result, bool isPlayable)
/// </para> <para>
///    {
/// </para> <para>
///       if (result.IsSucceeded)
/// </para> <para>
///       {
/// </para> <para>
///        Debug.Log("Login success!"); // Player's login is succeeded!
/// </para> <para>
///             Debug.Log("Ticket Ticket: " + HSPCore.GetInstance().GetTicket());
/// </para> <para>
///          Debug.Log("HSP Login Type: " + HSPCore.GetInstance().GetLoginType());
/// </para> <para>
///          Debug.Log("HSP Service State: " + HSPCore.GetInstance().GetState());
/// </para> <para>
///       }
/// </para> <para>
///       else {
/// </para> <para>
///        Debug.Log("Login failed. ResultCode: " + result.ResultCode)
/// </para> <para>
///       }
/// </para>
/// <para>
///    }
/// </para>
/// <para>
/// }
/// </para>
/// </para>
/// </summary>
public class HSPCore {
    /// <summary>
    /// Single shared instance; it stays null until a CreateInstance overload runs, so GetInstance
    /// returns null before that.
    /// </summary>
    private static HSPCore instance;
    /// <summary>
    /// One shared object returned by GetServiceProperties on every call; it is created here and
    /// never replaced by this class.
    /// </summary>
    private static HSPServiceProperties serviceProperties = new HSPServiceProperties();
    #region APIs
    /// <summary>
    /// Creates an instance of HSPCore. You should call this method before you get HSPCore instance.
    /// </summary>
    public static bool CreateInstance(int gameNo, string gameID, string gameVersion) {
        // Only the first call does any setup; later calls with different arguments change nothing
        // and reach neither the log settings nor the native side.
        if (HSPCore.instance == null) {
            HSPCore.instance = new HSPCore();
            // The component name and log level are set before the first log call below, so that
            // message already uses them.
            HSPLog.ComponentName = "HSPUnitySDK";
            // HIGH maps to DEBUG, MIDDLE to INFO, and any other value, including one never set, to
            // ERROR.
            if (HSPConfiguration.LogLevel == HSPLogLevelType.HIGH) {
                HSPLog.LogLevel = LogLevelType.DEBUG;
            }
            else if (HSPConfiguration.LogLevel == HSPLogLevelType.MIDDLE) {
                HSPLog.LogLevel = LogLevelType.INFO;
            }
            else {
                HSPLog.LogLevel = LogLevelType.ERROR;
            }
            // This overload reads LogLevel from HSPConfiguration as it already is, so any
            // configuration must be set before calling it.
            HSPLog.Debug("Create HSPCore instance");
            // The result is the native result; the managed instance is kept even when this returns
            // false, so a retry only reaches the "Already created" branch.
            return HSPUnityPluginController.hsp_core_createInstance(gameNo, gameID, gameVersion, HSPUnityPlugin.ObjectName);         
        } else {
            // A second call returns false here, unlike the parameterless overload, which returns
            // true for the same case.
            HSPLog.Debug("Already created");
            return false;
        }
    }


    /// <summary>
    /// [Deprecated]
    /// Creates an instance of HSPCore. You should call this method before you get HSPCore instance.
    /// (Prefer a CreateInstance(int gameNo, string gameID, string gameVersion) method.)
    /// </summary>
    public static bool CreateInstance() {
        // Only the first call copies settings and creates the native instance; later calls return
        // true without touching anything.
        if (HSPCore.instance == null) {
            HSPCore.instance = new HSPCore();
            HSPLog.ComponentName = "HSPUnitySDK";
            // Settings are copied from the plugin object into HSPConfiguration before LogLevel is
            // read below; reordering would map the log level from a stale value.
            HSPConfiguration.LaunchingZone = HSPUnityPlugin.LaunchingZone;
            HSPConfiguration.LogLevel = HSPUnityPlugin.LogLevel;
            HSPConfiguration.UseUiForMaintenance = HSPUnityPlugin.UseUiForMaintenance;
            HSPConfiguration.UseUiForVersionCheck = HSPUnityPlugin.UseUiForVersionCheck;
            HSPConfiguration.UseUiForWelcomeMessage = HSPUnityPlugin.UseUiForWelcomeMessage;
            if (HSPConfiguration.LogLevel == HSPLogLevelType.HIGH) {
                HSPLog.LogLevel = LogLevelType.DEBUG;
            }
            else if (HSPConfiguration.LogLevel == HSPLogLevelType.MIDDLE) {
                HSPLog.LogLevel = LogLevelType.INFO;
            }
            else {
                HSPLog.LogLevel = LogLevelType.ERROR;
            }
            HSPLog.Debug("Create HSPCore instance");
            // Game number, ID and version come from the plugin object rather than arguments; the
            // native side also gets the object name, the same one the other overload passes.
            return HSPUnityPluginController.hsp_core_createInstance(HSPUnityPlugin.GameNo, HSPUnityPlugin.GameId, HSPUnityPlugin.GameVersion, HSPUnityPlugin.ObjectName);
        } else {
            HSPLog.Debug("Already created");
            // A repeated call reports success here, while the three-argument overload reports
            // false for the same state.
            return true;
        }
    }


    /// <summary>
    /// Gets an instance of HSPCore.
    /// </summary>
    /// <returns>HSPCore.</returns>
    public static HSPCore GetInstance() {
        // Returns null until a CreateInstance overload has been called.
        return HSPCore.instance;
    }


    /// <summary>
    /// Gets HSPServiceProperties object from native side to get information about game service.
    /// </summary>
    /// <returns>HSPServiceProperties.</returns>
    public HSPServiceProperties GetServiceProperties() {
        // Any non-negative result counts as success; a negative one makes this return null.
        int res = HSPUnityPluginController.hsp_core_getServiceProperties();
        if (-1 < res) {
            // The same shared object is returned every time, so a caller holding an earlier result
            // sees it as it is now, not as it was.
            return HSPCore.serviceProperties;
        }
        else {
            return null;
        }
    }


    /// <summary>
    /// [Deprecated]
    /// Gets the game no.
    /// </summary>
    /// <returns>The Game No</returns>
    public int GetGameNo() {
        // Read straight from the native side on each call; nothing is cached here.
        return HSPUnityPluginController.hsp_core_getGameNo();
    }


    /// <summary>
    /// [Deprecated]
    /// Gets the game ID.
    /// </summary>
    /// <returns>The Game ID</returns>
    public string GetGameID() {
        // Converted from the native return value by Util.GetSystemString on each call.
        return Util.GetSystemString(HSPUnityPluginController.hsp_core_getGameID());
    }


    /// <summary>
    /// [Deprecated]
    /// Get the game version.
    /// </summary>
    /// <returns>The Game Version</returns>
    public string GetGameVersion() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_core_getGameVersion());
    }

    /// <summary>
    /// Add a listener will be called after login is done.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddAfterLoginListener(HSPAfterLoginListener listener) {
        // Backed by a list, so adding the same listener twice keeps both entries; nothing here
        // checks for duplicates.
        HSPEventListener.afterLoginListenerList.Add(listener);
    }


    /// <summary>
    /// Add a listener will be called after logout is done.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddAfterLogoutListener(HSPAfterLogoutListener listener) {
        // No duplicate check; the same listener added twice is held twice.
        HSPEventListener.afterLogoutListenerList.Add(listener);
    }
    /// <summary>
    /// Add a listener will be called after resetting account is done.
    /// </summary>
    ///<param name="listener">the listener</param>
    public void AddAfterResetAccountListener(HSPAfterResetAccountListener listener) {
        // No duplicate check; the same listener added twice is held twice.
        HSPEventListener.afterResetAccountListenerList.Add(listener);
    }
    /// <summary>
    /// Sets the callback to be called after mapping to account is done.
    /// 
    /// If you set callback,
    /// after account is mapped, callback is called.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddAfterMappingToAccountListener(HSPAfterMappingToAccountListener listener) {
        // No duplicate check; the same listener added twice is held twice.
        HSPEventListener.afterMappingToAccountListenerList.Add(listener);
    }


    /// <summary>
    /// Sets the callback to be called before login starts.
    /// 
    /// If you set callback, you should call HSPCore.GetInstance().Login() in callback.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddBeforeLoginListener(HSPBeforeLoginListener listener) {
        // Per this method's own summary, once a before-login listener is set, Login must be called
        // from that listener.
        HSPEventListener.sReceiveBeforeLoginListenerSet.Add(listener);
    }


    /// <summary>
    /// Sets the callback to be called before logout starts.
    /// 
    /// If you set callback, you should call HSPCore.GetInstance().Logout() in callback.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddBeforeLogoutListener(HSPBeforeLogoutListener listener) {
        // Per this method's own summary, once a before-logout listener is set, Logout must be
        // called from that listener.
        HSPEventListener.sReceiveBeforeLogoutListenerSet.Add(listener);
    }


    /// <summary>
    /// Sets the callback to be called before resetting account starts.
    /// 
    /// If you set callback, you should call HSPCore.GetInstance().ResetAccount() in callback.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddBeforeResetAccountListener(HSPBeforeResetAccountListener listener) {
        // Per this method's own summary, once this listener is set, ResetAccount must be called
        // from it.
        HSPEventListener.sReceiveBeforeResetAccountListenerSet.Add(listener);
    }


    /// <summary>
    /// Sets the callback to be called before mapping to account starts.
    /// 
    /// If you set callback, you should call HSPCore.GetInstance().RequestMappingToAccount() in callback.
    /// </summary>
    /// <param name="listener">the listener</param>
    public void AddBeforeMappingToAccountListener(HSPBeforeMappingToAccountListener listener) {
        // Per this method's own summary, once this listener is set, RequestMappingToAccount must
        // be called from it.
        HSPEventListener.sReceiveBeforeMappingToAccountListenerSet.Add(listener);
    }


    /// <summary>
    /// Remove the afterLogin event listener
    /// </summary>
    /// <param name="listener">the when-login-over listener</param>
    public void RemoveAfterLoginListener(HSPAfterLoginListener listener) {
        // Removing a listener that is not present does nothing; with duplicates, each call removes
        // only one entry.
        if (HSPEventListener.afterLoginListenerList.Contains(listener)){
            HSPEventListener.afterLoginListenerList.Remove(listener);
        }
    }


    /// <summary>
    /// Remove the afterLogout event listener
    /// </summary>
    /// <param name="listener">The when-logout-over listener.</param>
    public void RemoveAfterLogoutListener(HSPAfterLogoutListener listener) {
        // Removing a listener that is not present does nothing; with duplicates, each call removes
        // only one entry.
        if (HSPEventListener.afterLogoutListenerList.Contains(listener)) {
            HSPEventListener.afterLogoutListenerList.Remove(listener);
        }
    }

    /// <summary>
    /// Remove the afterResetAccount event listener
    /// </summary>
    /// <param name="listener">the afterResetAccount listener.</param>
    public void RemoveAfterResetAccountListener(HSPAfterResetAccountListener listener) { 
        // Removing a listener that is not present does nothing; with duplicates, each call removes
        // only one entry.
        if (HSPEventListener.afterResetAccountListenerList.Contains(listener))
        {
            HSPEventListener.afterResetAccountListenerList.Remove(listener);
        }
    }


    /// <summary>
    /// Remove the when-mapping-to-account listener
    /// </summary>
    /// <param name="listener">The when-mapping-to-account listener.</param>
    public void RemoveAfterMappingToAccountListener(HSPAfterMappingToAccountListener listener) {
        // Removing a listener that is not present does nothing; with duplicates, each call removes
        // only one entry.
        if (HSPEventListener.afterMappingToAccountListenerList.Contains(listener)) {
            HSPEventListener.afterMappingToAccountListenerList.Remove(listener);
        }
    }
    /// <summary>
    /// Removes the before login event listener.
    /// </summary>
    /// <param name="listener">the before login listener.</param>
    public void RemoveBeforeLoginListener(HSPBeforeLoginListener listener) {
        // Removing a listener that is not present does nothing.
        if (HSPEventListener.sReceiveBeforeLoginListenerSet.Contains(listener)) {
            HSPEventListener.sReceiveBeforeLoginListenerSet.Remove(listener);
        }
    }


    /// <summary>
    /// Removes the before logout event listener.
    /// </summary>
    /// <param name="listener">the before logout listener.</param>
    public void RemoveBeforeLogoutListener(HSPBeforeLogoutListener listener) {
        // Removing a listener that is not present does nothing.
        if (HSPEventListener.sReceiveBeforeLogoutListenerSet.Contains(listener)) {
            HSPEventListener.sReceiveBeforeLogoutListenerSet.Remove(listener);
        }
    }


    /// <summary>
    /// Removes the before resetting account event listener.
    /// </summary>
    /// <param name="listener">the before resetting account listener.</param>
    public void RemoveBeforeResetAccountListener(HSPBeforeResetAccountListener listener) {
        // Removing a listener that is not present does nothing.
        if (HSPEventListener.sReceiveBeforeResetAccountListenerSet.Contains(listener)) {
            HSPEventListener.sReceiveBeforeResetAccountListenerSet.Remove(listener);
        }
    }


    /// <summary>
    /// Removes the before mapping to account event listener.
    /// </summary>
    /// <param name="listener">the before mapping to account listener.</param>
    public void RemoveBeforeMappingToAccountListener(HSPBeforeMappingToAccountListener listener) {
        // Removing a listener that is not present does nothing.
        if (HSPEventListener.sReceiveBeforeMappingToAccountListenerSet.Contains(listener)) {
            HSPEventListener.sReceiveBeforeMappingToAccountListenerSet.Remove(listener);
        }
    }


    /// <summary>
    /// Login Game Center automatically.
    /// 
    /// Type of login is depends on the HSP server configuration item(LOGIN_TYPE).
    /// Whether or not to use login UI is depends on useManualLogin value.
    /// </summary>
    /// <param name="useManualLogin">If set to <c>true</c> use manual login.</param>
    /// <param name="callback">the login callback.</param>
    public void Login(bool useManualLogin, HSPLoginCB callback) {
        HSPLog.Debug(string.Format("Login automatically. Use manual login? {0}", useManualLogin));
        // The callback is registered before the native call, so the key already exists when the
        // native side reports back with it; the same order is used in every asynchronous call
        // below.
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_login(useManualLogin, key);
    }


    /// <summary>
    /// Login Game Center with OAuth provider type.
    /// 
    /// If login is successful, login type is set with oauthProviderType.
    /// </summary>
    /// <param name="oauthProviderType">OAuth provider type. refer to HSPCore.OAuthProviderType.</param>
    /// <param name="callback">the login callback.</param>
    public void Login(HSPCore.HSPOAuthProviderType oauthProviderType, HSPLoginCB callback) {
        HSPLog.Debug(string.Format("Login with OAuth provider [{0}]", oauthProviderType));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // The enum travels as its position number, so reordering or inserting members of
        // HSPOAuthProviderType changes what the native side receives.
        HSPUnityPluginController.hsp_core_login_oauthprovider((int)oauthProviderType, key);
    }


    /// <summary>
    /// Logout.
    /// 
    /// This method only sends logout state to the plugin.
    /// The logout callback will be called when the player requests logout.
    /// </summary>
    /// <param name="callback">the logout callback.</param>
    public void Logout(HSPLogoutCB callback) {
        HSPLog.Debug("Logout");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // Per this method's own summary, only the logout state is sent now; the callback runs when
        // the player asks to log out.
        HSPUnityPluginController.hsp_core_logout(key);
    }


    /// <summary>
    /// Caches and uploads user data including profile and storage files.
    /// 
    /// Caching will not be done until host is exited normally,
    /// but it will be done automatically when suspend is called.
    /// It is recommended user call suspend when pause or dispose is called
    /// </summary>
    /// <param name="callback">the suspend callback.</param>
    public void Suspend(HSPSuspendCB callback) {
        HSPLog.Debug("Suspend");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_suspend(key);
    }


    /// <summary>
    /// Reset account.
    /// 
    /// Game Center will try to reset account.
    /// </summary>
    /// <param name="callback">the reset account callback.</param>
    public void ResetAccount(HSPResetAccountCB callback) {
        HSPLog.Debug("Reset account");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_resetAccount(key);
    }


    /// <summary>
    /// Withdraw account.
    /// 
    /// Game Center will try to withdraw account.
    /// </summary>
    /// <param name="callback">the withdraw account callback.</param>
    public void WithdrawAccount(HSPWithdrawAccountCB callback) {
        HSPLog.Debug("Withdraw account");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_withdrawAccount(key);
    }


    /// <summary>
    /// Request mapping to account with Game Center account.
    /// </summary>
    /// <param name="callback">the request mapping to account callback.</param>
    public void RequestMappingToAccount(HSPRequestMappingToAccountCB callback) {
        HSPLog.Debug("Mapping to account");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_requestMappingToAccount(key);
    }


    /// <summary>
    /// Request mapping to account with Game Center account by mapping type.
    /// </summary>
    /// <param name="mappingType">Mapping type. refer to HSPCore.HSPMappingType.</param>
    /// <param name="callback">the request mapping to account callback.</param>
    public void RequestMappingToAccount(HSPCore.HSPMappingType mappingType, HSPRequestMappingToAccountCB callback) {
        HSPLog.Debug(string.Format("Mapping to account by mapping type. Type : {0}", mappingType));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // The mapping type travels as its position number, so HSPMappingType members must keep
        // their order.
        HSPUnityPluginController.hsp_core_requestMappingToAccountByType((int)mappingType, key);
    }


    /// <summary>
    /// Request mapping to account with Game Center account by mapping type.
    /// </summary>
    /// <param name="mappingType">Mapping type. refer to HSPCore.HSPMappingType.</param>
    /// <param name="overwrite">The overwrite flag.</param>
    /// <param name="callback">the request mapping to account callback.</param>
    public void RequestMappingToAccount(HSPCore.HSPMappingType mappingType, bool overwrite, HSPReMappingAndMemberNoCB callback) {
        HSPLog.Debug(string.Format("Mapping to account by mapping type. Type : {0}, Is overwrite? {1}", mappingType, overwrite));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // The callback receives the previous member number along with the result.
        HSPUnityPluginController.hsp_core_requestMappingToAccountByTypeOverwrite((int)mappingType, overwrite, key);
    }


    /// <summary>
    /// Request the server time.
    /// </summary>
    /// <param name="callback">The request server UTC callback.</param>
    public void RequestServerUTC(HSPRequestServerUTCCB callback) {
        HSPLog.Debug("Request server UTC");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_requestServerUTC(key);
    }


    /// <summary>
    /// Request to change member number of Guest to the one for another member.
    /// User can keep his playing data by changing member number even though he run game with another OS.
    /// Return result "HSP_WARN_NO_GUEST_ACCOUNTINFO", if there's no GUEST member data.
    /// If change is succeeded, memberNo is renewed.
    /// </summary>
    /// <param name="callback">Callback will be called if change process is terminated.</param>
    public void RequestChangeGuestMemberNo(HSPRequestChangeGuestMemberNoCB callback) {
        HSPLog.Debug("Change guest member number");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_core_requestChangeGuestMemberNo(key);
    }


    /// <summary>
    /// Get latest ticket value which describes login state.
    /// </summary>
    /// <returns>the ticket.</returns>
    public string GetTicket() {
        // Read from the native side on each call, so it reflects the latest login state.
        return Util.GetSystemString(HSPUnityPluginController.hsp_core_getTicket());       
    }


    /// <summary>
    /// Get HSP(Hspall Service Platform) service state.
    /// </summary>
    /// <returns>the state.</returns>
    public HSPState GetState() {
        // The native integer is cast straight to HSPState; a value outside 0 to 3 still casts,
        // just to an unnamed member.
        return (HSPState)HSPUnityPluginController.hsp_core_getState();
    }


    /// <summary>
    /// Get member no.
    /// </summary>
    /// <returns>the member no.</returns>
    public long GetMemberNo() {
        return HSPUnityPluginController.hsp_core_getMemberNo();
    }


    /// <summary>
    /// Get login type.
    /// </summary>
    /// <returns>the login type.</returns>
    public HSPLoginType GetLoginType() {
        // Cast without checking; the native side must use the same numbering as HSPLoginType.
        return (HSPLoginType)HSPUnityPluginController.hsp_core_getLoginType();
    }


    /// <summary>
    /// Get OAuth access token.
    /// </summary>
    /// <returns>The OAuth access token.</returns>
    public string GetOAuthAccessToken() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_core_getOAuthAccessToken());
    }

    #endregion


    #region Interfaces
    /// <summary>
    /// Listener interface for after-login event.
    /// </summary>
    public interface HSPAfterLoginListener {

        /// <summary>
        /// This function will be called when after-login event is occurred.
        /// </summary>
        void OnAfterLogin ();
    }


    /// <summary>
    /// Listener interface for after-logout event.
    /// </summary>
    public interface HSPAfterLogoutListener {

        /// <summary>
        /// This function will be called when after-logout event is occurred.
        /// </summary>
        void OnAfterLogout ();
    }


    /// <summary>
    /// Listener interface for after-mapping-to-account event.
    /// </summary>
    public interface HSPAfterMappingToAccountListener {

        /// <summary>
        /// This function will be called when after-mapping-to-account event is occurred.
        /// </summary>
        void OnAfterMappingToAccount ();
    }


    /// <summary>
    /// Listener interface for after-resetting-account event.
    /// </summary>
    public interface HSPAfterResetAccountListener {

        /// <summary>
        /// This function will be called when after-resetting-account event is occurred.
        /// </summary>
        void OnAfterResetAccount ();
    }


    /// <summary>
    /// Listener interface for before-login event.
    /// </summary>
    public interface HSPBeforeLoginListener {
        /// <summary>
        /// This function will be called when before-login event is occurred.
        /// </summary>
        void OnBeforeLogin ();
    }


    /// <summary>
    /// Listener interface for before-logout event.
    /// </summary>
    public interface HSPBeforeLogoutListener {

        /// <summary>
        /// This function will be called when before-logout event is occurred.
        /// </summary>
        void OnBeforeLogout ();
    }


    /// <summary>
    /// Listener interface for before-mapping-to-account event.
    /// </summary>
    public interface HSPBeforeMappingToAccountListener {

        /// <summary>
        /// This function will be called when before-mapping-to-account event is occurred.
        /// </summary>
        void OnBeforeMappingToAccount ();
    }


    /// <summary>
    /// Listener interface for before-resetting-account event.
    /// </summary>
    public interface HSPBeforeResetAccountListener {

        /// <summary>
        /// This function will be called when before-resetting-account event is occurred.
        /// </summary>
        void OnBeforeResetAccount ();
    }


    /// <summary>
    /// Callback interface for login API.
    /// </summary>
    public interface HSPLoginCB {

        /// <summary>
        /// This function will be called when login is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about login result.</param>
        /// <param name="isPlayable">Focus state. When the flag is true, whether or not the game should be paused is depends on Hybrid plugin. If the flag is false, game should be paused right now.</param>
        void OnLogin (HSPResult result, bool isPlayable);
    }


    /// <summary>
    /// Login type value.
    /// </summary>
    public enum HSPLoginType {
        /// <summary>
        /// Values run 0 to 8 in this order and are compared against native integers, so members
        /// must not be reordered or inserted.
        /// </summary>
        UNKNOWN = 0,
        GUEST,
        GSQUARE,
        FACEBOOK,
        KAKAO,
        CREATING_ACCOUNT,
        TOAST,
        PAYCO,
        GOOGLE
    }


    /// <summary>
    /// Callback interface for logout API.
    /// </summary>
    public interface HSPLogoutCB {

        /// <summary>
        /// This function will be called when logout is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about logout result.</param>
        void OnLogout (HSPResult result);
    }


    /// <summary>
    /// Different mapping type values.
    /// </summary>
    public enum HSPMappingType {
        /// <summary>
        /// Implicit values from 0 in this order are sent to the native side; keep the order.
        /// </summary>
        HANGAME,
        EMAIL,
        FACEBOOK,
        TWITTER,
        BAND,
        GOOGLE
    }


    /// <summary>
    /// Different OAuth provider type values.
    /// </summary>
    public enum HSPOAuthProviderType {
        /// <summary>
        /// Implicit values from 0 in this order are sent to the native side; keep the order.
        /// </summary>
        TWITTER,
        MIXI,
        FACEBOOK,
        YAHOO,
        GOOGLE,
        HANGAME,
        NAVER,
        LINE,
        KAKAO,
        GREE,
        HANGAME_EX,
        GSQUARE,
        POKETROKET,
        NEID,
        GUEST,
        EMAIL,
        HANGAME_JP,
        HANGAME_JP_EMAIL,
        PAYCO,
        BAND
    }


    /// <summary>
    /// Callback interface for mapping to account API which has re-mapping flag parameter.
    /// </summary>
    public interface HSPReMappingAndMemberNoCB {

        /// <summary>
        /// This function will be called when mapping to account is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about mapping to account result.</param>
        /// <param name="prevMemberNo">Previous member number.</param>
        void OnIdpIDMap (HSPResult result, long prevMemberNo);
    }


    /// <summary>
    /// Callback interface for API of requesting change guest member number.
    /// </summary>
    public interface HSPRequestChangeGuestMemberNoCB {

        /// <summary>
        /// This function will be called when mapping to account is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about mapping to account result.</param>
        void OnChangeGuestMemberNo (HSPResult result);
    }


    /// <summary>
    /// Callback interface for mapping to account API.
    /// </summary>
    public interface HSPRequestMappingToAccountCB {

        /// <summary>
        /// This function will be called when mapping to account is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about mapping to account result.</param>
        void OnIdpIDMap (HSPResult result);
    }


    /// <summary>
    /// Callback interface for requesting server UTC.
    /// </summary>
    public interface HSPRequestServerUTCCB {

        /// <summary>
        /// This function will be called when server UTC is received.
        /// </summary>
        /// <param name="serverTime">Server time. It is represented of DateTime object type which presents yyyyMMddHHmmss.</param>
        /// <param name="result">HSPResult object. It contains information about this API result.</param>
        void OnServerUTCReceive (System.DateTime serverTime, HSPResult result);
    }


    /// <summary>
    /// Callback interface for resetting account API.
    /// </summary>
    public interface HSPResetAccountCB {

        /// <summary>
        /// This function will be called when account is reset.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about reset account result.</param>
        void OnAccountReset (HSPResult result);
    }


    /// <summary>
    /// Values that present the status of Hsp all service platform.
    /// </summary>
    public enum HSPState {
        /// <summary>
        /// Values 0 to 3 in this order must match the integers the native side returns.
        /// </summary>
        HSP_STATE_INIT,   /// 0
        HSP_STATE_ONLINE,  /// HSP platform is connected.
        HSP_STATE_OFFLINE,  /// HSP platform is disconnected.
        HSP_STATE_UNAVAILABLE   /// HSP platform is not available.
    }


    /// <summary>
    /// Callback interface for suspend API.
    /// </summary>
    public interface HSPSuspendCB {

        /// <summary>
        /// This function will be called when suspending is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about suspend result.</param>
        void OnSuspend (HSPResult result);
    }


    /// <summary>
    /// Callback interface for withdrawing account API.
    /// </summary>
    public interface HSPWithdrawAccountCB {

        /// <summary>
        /// This function will be called when account is withdraw.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about withdraw account result.</param>
        void OnAccountWithdraw (HSPResult result);
    }
    #endregion
}
