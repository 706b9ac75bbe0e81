/*
 * Connects a Unity scene object to a static Java class on Android. Awake keeps its GameObject
 * across scene loads, lays any saved PlayerPrefs values over the inspector settings, and opens the
 * Java class into the shared static field _activityClass. Start then copies the resulting settings
 * and the object's name into static properties on HSPUnityPlugin. Each public static method packs
 * its arguments into an object array and calls a Java static method named by a string literal
 * through _activityClass, returning the Java result as int, long, bool or string. Because all of
 * them go through that one static field, none of them works until Awake has run.
 */
using EVDANO.Hsp;

using UnityEngine;

/**
 * @brief Unity의 Android platform에서 HSP Plugin에 전역 설정을 하는 클래스.
 */
public partial class HSPUnityPluginController : MonoBehaviour
{
	/** @brief Game 번호 */
	public int gameNo;

	/** @brief Game ID */
	public string gameId = "SAMPLE_GAME";

	/** @brief Game 버전 */
	public string gameVersion = "1.0.0";

	/** @brief Launching Zone */
	public HSPLaunchingZoneType launchingZone;

	/** @brief Log Level */
	public HSPLogLevelType logLevel = HSPLogLevelType.LOW;

	/** @brief HSP Unity Java 코드를 호출하기 위한 class */
	private static AndroidJavaClass _activityClass;

	/** @brief True면 HSP Framework에서 Version Check에 대한 화면을 보여줌 */
	public bool useUiForVersionCheck = true;

	/** @brief True면 HSP Framework에서 Welcome Message에 대한 화면을 보여줌 */
	public bool useUiForWelcomeMessage = true;

	/** @brief True면 HSP Framework에서 Maintenance에 대한 화면을 보여줌 */
	public bool useUiForMaintenance = true;

	/**
	 * 이전 설정값을 읽는 함수
	 */
	void _ReadPreset()
	{
		// Each key is applied only when it is present, so a missing preset leaves the serialized
		// or default value in place. For example, with only GameId stored, gameNo and gameVersion
		// keep their inspector values while gameId is replaced.
		if (PlayerPrefs.HasKey("GameNo"))
		{
			// The game number is read as a string and parsed here. int.Parse throws on text that
			// is not a valid integer or is outside int range, which would stop Awake before
			// _activityClass is assigned.
			gameNo = int.Parse(PlayerPrefs.GetString("GameNo"));
		}

		if (PlayerPrefs.HasKey("GameId"))
		{
			// Saved strings replace gameId and gameVersion exactly as stored, with no check on
			// their content.
			gameId = PlayerPrefs.GetString("GameId");
		}

		if (PlayerPrefs.HasKey("GameVersion"))
		{
			gameVersion = PlayerPrefs.GetString("GameVersion");
		}
	}

	/**
	 * Scene이 변경되어도 해당 ggameObject가 DestroyOnLoad하지 않도록 설정
	 */
	void Awake()
	{
		// Keeping the GameObject alive across scene loads also keeps this component alive, and
		// Start hands this component's name to HSPUnityPlugin.
		DontDestroyOnLoad(gameObject);

		// Presets are read in Awake, after Unity has applied the serialized inspector values, so a
		// stored PlayerPrefs value wins over the inspector. Start runs later, so it copies the
		// overridden values.
		_ReadPreset();

		// Assigning the shared static field here is what makes every static wrapper usable. A
		// wrapper called before any controller's Awake finds _activityClass null and throws
		// NullReferenceException. A second controller's Awake would replace the shared reference.
		_activityClass = new AndroidJavaClass("com.hangame.hsp.unityPlugin.HSPUnityPluginActivity");
	}

	// Use this for initialization
	void Start()
	{
		// On a component, this.name is the GameObject's name, and it is published before the
		// settings. Renaming the object after Start does not update the published value, because
		// nothing here sends it again.
		HSPUnityPlugin.ObjectName = this.name;

		// Fields are pushed once, in this order, to the static properties of HSPUnityPlugin.
		// Inspector edits made after Start are not copied, since no other method here re-sends
		// them.
		HSPUnityPlugin.GameNo = gameNo;
		HSPUnityPlugin.GameId = gameId;
		HSPUnityPlugin.GameVersion = gameVersion;
		HSPUnityPlugin.LaunchingZone = launchingZone;
		HSPUnityPlugin.LogLevel = logLevel;

		// The three UI flags are copied as set in the inspector. Unlike gameNo, gameId and
		// gameVersion, they are never overridden from PlayerPrefs.
		HSPUnityPlugin.UseUiForVersionCheck = useUiForVersionCheck;
		HSPUnityPlugin.UseUiForWelcomeMessage = useUiForWelcomeMessage;
		HSPUnityPlugin.UseUiForMaintenance = useUiForMaintenance;
	}

	// Update is called once per frame
	void Update()
	{
	}

        #region HSP Good members

	/// <summary>
	/// Every wrapper uses the same pattern. Arguments are placed in an object array in the Java
	/// parameter order, and Unity derives the JNI signature from their runtime types: int becomes
	/// int, long becomes long, bool becomes boolean and string becomes String. Changing a C#
	/// parameter type therefore changes which Java method is looked up, and a name or signature the
	/// Java class lacks surfaces as an AndroidJavaException when the call is made.
	/// </summary>
	public static void hsp_global_releaseObject(int objectNum) {
		_activityClass.CallStatic(
			"hsp_global_releaseObject",
			new object[] {
				objectNum
			}
		);
	}

	/// <summary>
	/// CallStatic&lt;T&gt; also puts the return type into the signature; string maps to
	/// java.lang.String. The int argument is passed through without any check by this class, and
	/// what it identifies is settled on the Java side.
	/// </summary>
	public static string hsp_achievement_toString(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_toString",
			new object[] {
				achievementNum
			}
		);
	}

	public static string hsp_achievement_getAchievementID(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_getAchievementID",
			new object[] {
				achievementNum
			}
		);
	}

	public static string hsp_achievement_getTitle(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_getTitle",
			new object[] {
				achievementNum
			}
		);
	}

	public static string hsp_achievement_getDetail(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_getDetail",
			new object[] {
				achievementNum
			}
		);
	}

	/// <summary>
	/// With int as the type argument, Unity asks for a Java int result and returns it unchanged.
	/// </summary>
	public static int hsp_achievement_getScore(int achievementNum) {
		return _activityClass.CallStatic<int>(
			"hsp_achievement_getScore",
			new object[] {
				achievementNum
			}
		);
	}

	public static string hsp_achievement_getAchievedIconURL(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_getAchievedIconURL",
			new object[] {
				achievementNum
			}
		);
	}

	public static string hsp_achievement_getUnachievedIconURL(int achievementNum) {
		return _activityClass.CallStatic<string>(
			"hsp_achievement_getUnachievedIconURL",
			new object[] {
				achievementNum
			}
		);
	}

	/// <summary>
	/// A bool type argument maps to a Java boolean return.
	/// </summary>
	public static bool hsp_achievement_isAchieved(int achievementNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_achievement_isAchieved",
			new object[] {
				achievementNum
			}
		);
	}
	
	/// <summary>
	/// memberNo is typed long, so Unity sends a Java long. A caller passing an int variable still
	/// matches, because C# widens it to long before boxing. Nothing is returned, and handlerNum is
	/// forwarded unchanged as the last argument.
	/// </summary>
	public static void hsp_achievement_loadAchievements(int gameNo, 
			                   					   long memberNo,
			                   					   int handlerNum) {
		_activityClass.CallStatic(
			"hsp_achievement_loadAchievements",
			new object[] { 
				gameNo, 
				memberNo,  
				handlerNum 
			}
		);
	}
	
	public static void hsp_achievement_loadAchievedInfo(int gameNo, 
						               					long memberNo,
							                   			int handlerNum) {
		_activityClass.CallStatic(
			"hsp_achievement_loadAchievedInfo",
			new object[] { 
				gameNo, 
				memberNo, 
				handlerNum 
			}
		);
	}
	
	/// <summary>
	/// The achievement is identified here by its string ID, whereas the getters above take an int
	/// number.
	/// </summary>
	public static void hsp_achievement_reportAchievement(string achievementID, 
										                 int handlerNum) {
		_activityClass.CallStatic(
			"hsp_achievement_reportAchievement",
			new object[] { 
				achievementID,
				handlerNum
			}
		);
	}

	/// <summary>
	/// The two string arrays are boxed as arrays, which Unity converts to Java String arrays. How
	/// keys and values correspond is decided by the Java method, not here.
	/// </summary>
	public static void hsp_bip_reportGameMetaInfo(string type, 
							                     string[] keys, 
							                     string[] values, 
							                     int handlerNum) {
		_activityClass.CallStatic(
			"hsp_bip_reportGameMetaInfo",
			new object[] { 
				type,
				keys,
				values,
				handlerNum
			}
		);
	}
	
	public static void hsp_bip_reportInflowStep(int step, 
						                        int handlerNum) {
		_activityClass.CallStatic(
			"hsp_bip_reportInflowStep",
			new object[] { 
				step,
				handlerNum
			}
		);
	}
	
	/// <summary>
	/// Building the array explicitly is equivalent to the params form of CallStatic with a single
	/// argument.
	/// </summary>
	public static void hsp_bip_reportConnectedInfo(int handlerNum) {
		_activityClass.CallStatic(
			"hsp_bip_reportConnectedInfo",
			new object[] { 
				handlerNum
			}
		);
	}

	/// <summary>
	/// neloLogLevel is a plain int. This class applies no mapping from HSPLogLevelType or the
	/// logLevel field to it.
	/// </summary>
	public static void hsp_bip_reportNeloStabilityIndex(int neloLogLevel, 
										   			   string stabilityCode, 
										   			   string errorCode) {
		_activityClass.CallStatic(
			"hsp_bip_reportNeloStabilityIndex",
			new object[] { 
				neloLogLevel,
				stabilityCode,
				errorCode
			}
		);
	}

	public static void hsp_bip_reportNeloLogMessage(int neloLogLevel, 
									   			   string message) {
		_activityClass.CallStatic(
			"hsp_bip_reportNeloLogMessage",
			new object[] { 
				neloLogLevel,
				message
			}
		);
	}
	
	/// <summary>
	/// The five arguments go in this fixed order. Swapping any of the four string parameters would
	/// still compile and match the same Java signature, because they share the String type, so
	/// order must be kept by hand.
	/// </summary>
	public static void hsp_bip_reportNeloLog(int neloLogLevel, 
								 			string stabilityCode, 
								 			string message, 
								 			string errorCode, 
								 			string location) {
		_activityClass.CallStatic(
			"hsp_bip_reportNeloLog",
			new object[] { 
				neloLogLevel, 
				stabilityCode,  
				message,  
				errorCode,  
				location 
			}
		);
	}

	/// <summary>
	/// This call both returns the Java boolean immediately and forwards handlerNum along with it.
	/// </summary>
	public static bool hsp_cgp_checkPromotion(int handlerNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_checkPromotion",
			new object[] {
				handlerNum
			}
		);
	}

	/// <summary>
	/// An empty object array selects the Java method that has no parameters.
	/// </summary>
	public static int hsp_cgp_getPromotionInfo() {
		return _activityClass.CallStatic<int>(
			"hsp_cgp_getPromotionInfo",
			new object[] {}
		);
	}
	
	/// <summary>
	/// This no-argument form and the int form further down call the same Java name. Unity chooses
	/// the Java overload from the argument list: ()Z here versus (I)Z for the int version. The
	/// completePromotion and completeInstallPromotion pairs below work the same way.
	/// </summary>
	public static bool hsp_cgp_launchPromotion() {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_launchPromotion",
			new object[] {}
		);
	}
	
	public static bool hsp_cgp_completePromotion() {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_completePromotion",
			new object[] {}
		);
	}
	
	public static bool hsp_cgp_completeInstallPromotion() {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_completeInstallPromotion",
			new object[] {}
		);
	}
	
	/// <summary>
	/// value is a long, so the matching Java method must accept a long in the second position.
	/// </summary>
	public static void hsp_cgp_sendCustomData(string key, 
							                 long value, 
							                 int handlerNum) {
		_activityClass.CallStatic(
			"hsp_cgp_sendCustomData",
			new object[] { 
				key,
				value, 
				handlerNum
			}
		);
	}

	public static bool hsp_cgp_checkPromotionMap(int handlerNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_checkPromotionMap",
			new object[] {
				handlerNum
			}
		);
	}

	/// <summary>
	/// Unlike the parameterless hsp_cgp_getPromotionInfo, which returns an int, this method returns
	/// a string for the given shapeType.
	/// </summary>
	public static string hsp_cgp_getPromotionInfoWithShapeType(int shapeType) {
		return _activityClass.CallStatic<string>(
			"hsp_cgp_getPromotionInfoWithShapeType",
			new object[] {
				shapeType
			}
		);
	}
	
	/// <summary>
	/// C# picks this overload at compile time whenever an int is supplied. The boxed int then
	/// selects the Java (I)Z signature, not the ()Z one.
	/// </summary>
	public static bool hsp_cgp_launchPromotion(int promotionItemNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_launchPromotion",
			new object[] {
				promotionItemNum
			}
		);
	}
	
	public static bool hsp_cgp_launchPromotionListInWeb() {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_launchPromotionListInWeb",
			new object[] {}
		);
	}
	
	public static bool hsp_cgp_completePromotion(int promotionItemNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_completePromotion",
			new object[] {
				promotionItemNum
			}
		);
	}
	
	public static bool hsp_cgp_completeInstallPromotion(int promotionItemNum) {
		return _activityClass.CallStatic<bool>(
			"hsp_cgp_completeInstallPromotion",
			new object[] {
				promotionItemNum
			}
		);
	}

	#region configuration

	/// <summary>
	/// Configuration getters and setters follow from here. Values set through them are not copied
	/// into this controller's fields or into the HSPUnityPlugin properties that Start filled.
	/// </summary>
	public static bool hsp_configuration_isEnforcedDeviceLogin() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isEnforcedDeviceLogin",
			new object[] {}
		);
	}

	public static bool hsp_configuration_isRealLaunchingZone() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isRealLaunchingZone",
			new object[] {}
		);
	}
	
	/// <summary>
	/// Intervals and timeouts come back as Java long values. Their unit is whatever the Java side
	/// uses, because no conversion happens here.
	/// </summary>
	public static long hsp_configuration_getHeartBeatTimeInterval() {
		return _activityClass.CallStatic<long>(
			"hsp_configuration_getHeartBeatTimeInterval",
			new object[] {}
		);
	}	
	
	/// <summary>
	/// Lookup by string key, sent as is. The result is returned exactly as Java gives it, so the
	/// caller handles any empty or missing value.
	/// </summary>
	public static string hsp_configuration_getConfigurationItem(string key) {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getConfigurationItem",
			new object[] { 
				key
			}
		);
	}

	public static string hsp_configuration_getLaunchingZone() {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getLaunchingZone",
			new object[] {}
		);
	}

	public static string hsp_configuration_getAddressLaunching() {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getAddressLaunching",
			new object[] {}
		);
	}

	public static long hsp_configuration_getLncRefreshTimeInterval() {
		return _activityClass.CallStatic<long>(
			"hsp_configuration_getLncRefreshTimeInterval",
			new object[] {}
		);
	}

	public static string hsp_configuration_getDebugLevel() {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getDebugLevel",
			new object[] {}
		);
	}

	public static string hsp_configuration_getLocale() {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getLocale",
			new object[] {}
		);
	}

	public static string hsp_configuration_getMarketCode() {
		return _activityClass.CallStatic<string>(
			"hsp_configuration_getMarketCode",
			new object[] {}
		);
	}

	public static long hsp_configuration_getTimeoutTCP() {
		return _activityClass.CallStatic<long>(
			"hsp_configuration_getTimeoutTCP",
			new object[] {}
		);
	}

	public static long hsp_configuration_getTimeoutHTTP() {
		return _activityClass.CallStatic<long>(
			"hsp_configuration_getTimeoutHTTP",
			new object[] {}
		);
	}

	/// <summary>
	/// Getter and setter names are not symmetric. isShowUiWelcomeMessage pairs with
	/// setUiWelcomeMessage, while the version-check and maintenance setters keep the Show prefix.
	/// </summary>
	public static bool hsp_configuration_isShowUiWelcomeMessage() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isShowUiWelcomeMessage",
			new object[] {}
		);
	}

	public static bool hsp_configuration_isShowUiVersionCheck() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isShowUiVersionCheck",
			new object[] {}
		);
	}

	public static bool hsp_configuration_isShowUiMaintenance() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isShowUiMaintenance",
			new object[] {}
		);
	}

	public static bool hsp_configuration_isUsePush() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isUsePush",
			new object[] {}
		);
	}

	public static bool hsp_configuration_isResendFailedData() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isResendFailedData",
			new object[] {}
		);
	}
	
	/// <summary>
	/// Setters return nothing and each sends one boxed value, so a bool arrives as a Java boolean
	/// and a long as a Java long.
	/// </summary>
	public static void hsp_configuration_setEnforcedDeviceLogin(bool enforcedDeviceLogin) {
		_activityClass.CallStatic(
			"hsp_configuration_setEnforcedDeviceLogin",
			new object[] { 
				enforcedDeviceLogin			
			}
		);
	}

	public static void hsp_configuration_setHeartBeatTimeInterval(long time) {
		_activityClass.CallStatic(
			"hsp_configuration_setHeartBeatTimeInterval",
			new object[] { 
				time			
			}
		);
	}

	/// <summary>
	/// Both key and val are strings, so a numeric value must be turned into text by the caller
	/// before the call.
	/// </summary>
	public static void hsp_configuration_setConfigurationItem(string key, string val) {
		_activityClass.CallStatic(
			"hsp_configuration_setConfigurationItem",
			new object[] { 
				key,
				val
			}
		);
	}

	/// <summary>
	/// This takes the launching zone as a string. It is separate from the HSPLaunchingZoneType
	/// field that Start copies to HSPUnityPlugin.
	/// </summary>
	public static void hsp_configuration_setLaunchingZone(string launchingZone) {
		_activityClass.CallStatic(
			"hsp_configuration_setLaunchingZone",
			new object[] { 
				launchingZone
			}
		);
	}

	public static void hsp_configuration_setAddressLaunching(string addressLaunching) {
		_activityClass.CallStatic(
			"hsp_configuration_setAddressLaunching",
			new object[] { 
				addressLaunching
			}
		);
	}
	
	public static void hsp_configuration_setLncRefreshTimeInterval(long lncRefreshTimeInterval) {
		_activityClass.CallStatic(
			"hsp_configuration_setLncRefreshTimeInterval",
			new object[] { 
				lncRefreshTimeInterval
			}
		);
	}

	public static void hsp_configuration_setDebugLevel(string debugLevel) {
		_activityClass.CallStatic(
			"hsp_configuration_setDebugLevel",
			new object[] { 
				debugLevel
			}
		);
	}

	public static void hsp_configuration_setLocale(string locale) {
		_activityClass.CallStatic(
			"hsp_configuration_setLocale",
			new object[] { 
				locale
			}
		);
	}

	public static void hsp_configuration_setMarketCode(string marketCode) {
		_activityClass.CallStatic(
			"hsp_configuration_setMarketCode",
			new object[] { 
				marketCode
			}
		);
	}

	/// <summary>
	/// setStoreId has no matching getter in this class.
	/// </summary>
	public static void hsp_configuration_setStoreId(string storeId) {
		_activityClass.CallStatic(
			"hsp_configuration_setStoreId",
			new object[] { 
				storeId
			}
		);
	}
	
	public static void hsp_configuration_setTimeoutTCP(long timeoutTCP) {
		_activityClass.CallStatic(
			"hsp_configuration_setTimeoutTCP",
			new object[] { 
				timeoutTCP
			}
		);
	}

	public static void hsp_configuration_setTimeoutHTTP(long timeoutHTTP) {
		_activityClass.CallStatic(
			"hsp_configuration_setTimeoutHTTP",
			new object[] { 
				timeoutHTTP
			}
		);
	}

	public static void hsp_configuration_setUiWelcomeMessage(bool isShowUiWelcomeMessage) {
		_activityClass.CallStatic(
			"hsp_configuration_setUiWelcomeMessage",
			new object[] { 
				isShowUiWelcomeMessage
			}
		);
	}

	public static void hsp_configuration_setShowUiVersionCheck(bool isShowUiVersionCheck) {
		_activityClass.CallStatic(
			"hsp_configuration_setShowUiVersionCheck",
			new object[] { 
				isShowUiVersionCheck
			}
		);
	}
	
	public static void hsp_configuration_setShowUiMaintenance(bool isShowUiMaintenance) {
		_activityClass.CallStatic(
			"hsp_configuration_setShowUiMaintenance",
			new object[] { 
				isShowUiMaintenance
			}
		);
	}
	
	public static void hsp_configuration_setUsePush(bool isUsePush) {
		_activityClass.CallStatic(
			"hsp_configuration_setUsePush",
			new object[] { 
				isUsePush
			}
		);
	}
	
	public static void hsp_configuration_setResendFailedData(bool isResendFailedData) {
		_activityClass.CallStatic(
			"hsp_configuration_setResendFailedData",
			new object[] { 
				isResendFailedData
			}
		);
	}
	
	/// <summary>
	/// This flag is read and written through the same getter/setter pairing as the other boolean
	/// settings.
	/// </summary>
	public static bool hsp_configuration_isWebviewHardwareAccelerate() {
		return _activityClass.CallStatic<bool>(
			"hsp_configuration_isWebviewHardwareAccelerate",
			new object[] {}
		);
	}
	
	public static void hsp_configuration_setWebviewHardwareAccelerate(bool webviewHardwareAccelerate) {
		_activityClass.CallStatic(
			"hsp_configuration_setWebviewHardwareAccelerate",
			new object[] { 
				webviewHardwareAccelerate
			}
		);
	}
	
	#endregion configuration

	/// <summary>
	/// The coin wrappers start here. The int coin number is passed through, and the Java string is
	/// returned unchanged.
	/// </summary>
	public static string hsp_coin_toString(int coinNum)
	{
		return _activityClass.CallStatic<string>(
			"hsp_coin_toString", 
			new object[] { 
				coinNum
			}
		);
	}
	
	#region Create Coin
	/// <summary>
	/// Six arrays are sent in this order, grouped by value type (string, int, long), each group's
	/// keys before its values. Unity converts int[] and long[] to Java int and long arrays. The
	/// Java result comes back as an int.
	/// </summary>
	public static int hsp_coin_createCoinInstance(string[] stringKeys, 
                                       		     string[] stringValues, 
                                       		     string[] intKeys, 
                                       		     int[] intValues, 
                                       		     string[] longKeys, 
                                       		     long[] longValues)
	{
		return _activityClass.CallStatic<int>(
			"hsp_coin_createCoinInstance",
			new object[] { 
				stringKeys,
				stringValues,
				intKeys,
				intValues,
				longKeys,
				longValues
			}
		);
	}

	/// <summary>
	/// Returns the coin data as a single string, whose format is decided on the Java side.
	/// </summary>
	public static string hsp_coin_getCoinDataMap(int coinNum)
	{
		return _activityClass.CallStatic<string>(
			"hsp_coin_getCoinDataMap",
			new object[] { 
				coinNum
			}
		);
	}
	
	public static int hsp_coin_createAddCoin(int key, 
                                      		string coinTypeCode, 
                                      		long amount, 
                                      		string memo)
	{
		return _activityClass.CallStatic<int>(
			"hsp_coin_cac",
			new object[] { 
				key,
				coinTypeCode,
				amount,
				memo
			}
		);
	}
	
	/// <summary>
	/// amount is a long, so amounts beyond int range pass through without truncation.
	/// </summary>
	public static int hsp_coin_createRemoveCoin(string coinTypeCode, 
                                         		string itemTypeCode, 
                                         		long amount, 
                                         		string memo)
	{
		return _activityClass.CallStatic<int>(
			"hsp_coin_createRemoveCoin",
			new object[] { 
				coinTypeCode,
				itemTypeCode,
				amount,
				memo
			}
		);
	}
	
	/// <summary>
	/// receiveMemberNo is a long, the same type this class uses for member numbers in the
	/// achievement calls.
	/// </summary>
	public static int hsp_coin_createSendCoin(long receiveMemberNo, 
			                                  string coinTypeCode, 
			                                  long amount, 
			                                  string memo)
	{
		return _activityClass.CallStatic<int>(
			"hsp_coin_createSendCoin",
			new object[] { 
				receiveMemberNo,
				coinTypeCode,
				amount,
				memo
			}
		);
	}
	#endregion
	
	#region Manage Balance
	/// <summary>
	/// Nothing is returned; handlerNum is forwarded after the coin number.
	/// </summary>
	public static void hsp_coin_requestCoinAction(int coinNum, int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_requestCoinAction",
				new object[] { 
					coinNum,
					handlerNum
				}
			);
	}

	public static void hsp_coin_resetCoin(string coinTypeCode, int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_resetCoin",
				new object[] { 
					coinTypeCode,
					handlerNum
				}
			);
	}
	
	/// <summary>
	/// balance is a long sent second, between the coin type code and handlerNum.
	/// </summary>
	public static void hsp_coin_migrateCoin(string coinTypeCode, 
			                                long balance, 
			                                int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_migrateCoin",
				new object[] { 
					coinTypeCode,
					balance,
					handlerNum
				}
			);
	}
	
	public static void hsp_coin_queryCoinBalance(string coinTypeCode, 
				                                 int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_queryCoinBalance",
				new object[] { 
					coinTypeCode,
					handlerNum
				}
			);
	}
	
	public static void hsp_coin_queryCachedCoinBalance(string coinTypeCode, 
				                                        int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_queryCachedCoinBalance",
				new object[] { 
					coinTypeCode,
					handlerNum
				}
			);
	}
	
	/// <summary>
	/// Arguments go as String, int, long, int, int in this order. sequenceOffset and count are
	/// forwarded without range checks, so zero or negative values reach Java unchanged.
	/// </summary>
	public static void hsp_coin_queryCoinHistory(string coinTypeCode,
				                                 int historyTypeCode,
				                                 long sequenceOffset,
				                                 int count,
				                                 int handlerNum)
	{
		_activityClass.CallStatic(
				"hsp_coin_queryCoinHistory",
				new object[] { 
					coinTypeCode,
					historyTypeCode,
					sequenceOffset,
					count,
					handlerNum
				}
			);
	}
	#endregion

	#region CoinHistory
	/// <summary>
	/// Each CoinHistory getter takes an int history number and returns one field. Long getters
	/// return the Java long with no conversion.
	/// </summary>
	public static string hsp_coinHistory_toString(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
			"hsp_coinHistory_toString", 
			new object[] { 
				coinHistoryNum 
			}
		);
	}
	
	public static long hsp_coinHistory_getSequence(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getSequence", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}

	public static string hsp_coinHistory_getCheckSum(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getCheckSum", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static int hsp_coinHistory_getGameNo(int coinHistoryNum)
	{
		return _activityClass.CallStatic<int>(
				"hsp_coinHistory_getGameNo", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static long hsp_coinHistory_getMemberNo(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getMemberNo", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static string hsp_coinHistory_getCoinTypeCode(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getCoinTypeCode", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static string hsp_coinHistory_getItemTypeCode(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getItemTypeCode", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static long hsp_coinHistory_getAmount(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getAmount", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static long hsp_coinHistory_getTotalCoinBalance(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getTotalCoinBalance", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static long hsp_coinHistory_getSenderMemberNo(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getSenderMemberNo", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static string hsp_coinHistory_getCountryCode(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getCountryCode", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static int hsp_coinHistory_getReasonTypeCode(int coinHistoryNum)
	{
		return _activityClass.CallStatic<int>(
				"hsp_coinHistory_getReasonTypeCode", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static string hsp_coinHistory_getMemo(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getMemo", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static long hsp_coinHistory_getRefundSequence(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getRefundSequence", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	/// <summary>
	/// The register time is returned as a raw long; this class does not turn it into a DateTime.
	/// </summary>
	public static long hsp_coinHistory_getRegisterTime(int coinHistoryNum)
	{
		return _activityClass.CallStatic<long>(
				"hsp_coinHistory_getRegisterTime", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	
	public static string hsp_coinHistory_getReserved(int coinHistoryNum)
	{
		return _activityClass.CallStatic<string>(
				"hsp_coinHistory_getReserved", 
				new object[] { 
					coinHistoryNum 
				}
			);
	}
	#endregion
	#region hsp_coin2
	/// <summary>
	/// In this section, request data is passed as single strings rather than separate typed
	/// parameters, and the structure of those strings is left to the Java side.
	/// </summary>
	public static string hsp_coin_jp_toString(int coinNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coin_jp_toString",
			new object[] {
				coinNum
			}
		);
	}

	/// <summary>
	/// memberNo is a long placed between two strings, so the Java signature looked up is (String,
	/// long, String, String, int).
	/// </summary>
	public static void hsp_coin_jp_queryCoinBalance(string chnl, long memberNo, string coinType, string reserved, int handlerNum) {
		_activityClass.CallStatic(
			"hsp_coin_jp_queryCoinBalance",
			new object[] {
				chnl,
				memberNo, 
				coinType, 
				reserved, 				
				handlerNum
			}
		);
	}

	public static void hsp_coin_jp_requestChargeCoin(string hspChargeCoinData, int handlerNum) {
		_activityClass.CallStatic(
			"hsp_coin_jp_requestChargeCoin",
			new object[] {
				hspChargeCoinData, 
				handlerNum
			}
		);
	}

	public static void hsp_coin_jp_requestUseCoin(string hspUseCoinData, int handlerNum) {
		_activityClass.CallStatic(
			"hsp_coin_jp_requestUseCoin",
			new object[] {
				hspUseCoinData, 
				handlerNum
			}
		);
	}

	/// <summary>
	/// shortTerm is sent first, as a Java boolean.
	/// </summary>
	public static void hsp_coin_jp_queryChargeCoinHistory(bool shortTerm, string hspChargeCoinHistoryData, int handlerNum) {
		_activityClass.CallStatic(
			"hsp_coin_jp_queryChargeCoinHistory",
			new object[] {
				shortTerm, 
				hspChargeCoinHistoryData, 
				handlerNum
			}
		);
	}

	public static void hsp_coin_jp_queryUseCoinHistory(string hspUseCoinHistoryData, int handlerNum) {
		_activityClass.CallStatic(
			"hsp_coin_jp_queryUseCoinHistory",
			new object[] {
				hspUseCoinHistoryData, 
				handlerNum
			}
		);
	}

	/// <summary>
	/// CoinData getters return strings for getRtnCd and getRtnPaySeq and longs for the Amt and Bal
	/// fields.
	/// </summary>
	public static string hsp_coinData_toString(int coinDataNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinData_toString",
			new object[] {
				coinDataNum
			}
		);
	}

	public static string hsp_coinData_getRtnCd(int coinDataNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinData_getRtnCd",
			new object[] {
				coinDataNum
			}
		);
	}

	public static string hsp_coinData_getRtnPaySeq(int coinDataNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinData_getRtnPaySeq",
			new object[] {
				coinDataNum
			}
		);
	}

	/// <summary>
	/// getChrg1Amt through getChrg4Amt and getMinusAmt are separate calls. This class adds nothing
	/// up, so any total is the caller's sum of the individual results.
	/// </summary>
	public static long hsp_coinData_getChrg1Amt(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg1Amt",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg2Amt(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg2Amt",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg3Amt(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg3Amt",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg4Amt(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg4Amt",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getMinusAmt(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getMinusAmt",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg1Bal(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg1Bal",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg2Bal(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg2Bal",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg3Bal(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg3Bal",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getChrg4Bal(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getChrg4Bal",
			new object[] {
				coinDataNum
			}
		);
	}

	public static long hsp_coinData_getMinusBal(int coinDataNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinData_getMinusBal",
			new object[] {
				coinDataNum
			}
		);
	}

	public static string hsp_coinData_getReserved(int coinDataNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinData_getReserved",
			new object[] {
				coinDataNum
			}
		);
	}

	/// <summary>
	/// Charge history getters mirror the CoinData pattern: strings for PkgSeq, PaySeq and TrType,
	/// and longs for PayAmt and the balances.
	/// </summary>
	public static string hsp_coinChargeHistory_toString(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinChargeHistory_toString",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	public static string hsp_coinChargeHistory_getPkgSeq(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinChargeHistory_getPkgSeq",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	public static string hsp_coinChargeHistory_getPaySeq(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinChargeHistory_getPaySeq",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	public static string hsp_coinChargeHistory_getTrType(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<string>(
			"hsp_coinChargeHistory_getTrType",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	public static long hsp_coinChargeHistory_getPayAmt(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinChargeHistory_getPayAmt",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	public static long hsp_coinChargeHistory_getCoinBal(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinChargeHistory_getCoinBal",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	/// <summary>
	/// Charge history exposes only getChrg1Bal, whereas CoinData has getters for Chrg1Bal through
	/// Chrg4Bal.
	/// </summary>
	public static long hsp_coinChargeHistory_getChrg1Bal(int coinChargeHistoryNum) {
		return _activityClass.CallStatic<long>(
			"hsp_coinChargeHistory_getChrg1Bal",
			new object[] {
				coinChargeHistoryNum
			}
		);
	}

	#endregion
      #endregion HSP Good members
}
