/*
 * Gives Unity script code static C# entry points that forward calls to static Java methods through
 * the shared _activityClass. The entry points cover coin charge and coin use history records, the
 * core session and account calls, detailed profiles, games, game logs, game mail, item delivery
 * and LINE. Each wrapper passes its arguments unchanged to the Java method of the same name,
 * except the two noted below, and returns what that call returns. No state is kept here beyond
 * _activityClass, which every method reads.
 */
using UnityEngine;

public partial class HSPUnityPluginController : MonoBehaviour
{
/// <summary>
/// Java-side methods are matched through Unity's CallStatic by name and by a signature built from
/// the arguments and the type parameter. For example, hsp_coinChargeHistory_getChrg2Bal(3) boxes 3
/// as an int and asks for a long, so it calls the Java static method with signature (I)J. Changing
/// a C# parameter or return type here changes which Java method is looked up.
/// </summary>
public static long hsp_coinChargeHistory_getChrg2Bal(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg2Bal",coinChargeHistoryNum); }
public static long hsp_coinChargeHistory_getChrg3Bal(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg3Bal",coinChargeHistoryNum); }
public static long hsp_coinChargeHistory_getChrg4Bal(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg4Bal",coinChargeHistoryNum); }
/// <summary>
/// The four charge amount getters mirror the balance getters above. Each read is a separate call
/// into Java with the same record number, so reading all eight values costs eight crossings.
/// </summary>
public static long hsp_coinChargeHistory_getChrg1Amt(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg1Amt",coinChargeHistoryNum); }
public static long hsp_coinChargeHistory_getChrg2Amt(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg2Amt",coinChargeHistoryNum); }
public static long hsp_coinChargeHistory_getChrg3Amt(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg3Amt",coinChargeHistoryNum); }
public static long hsp_coinChargeHistory_getChrg4Amt(int coinChargeHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinChargeHistory_getChrg4Amt",coinChargeHistoryNum); }
/// <summary>
/// String getters use CallStatic&lt;string&gt;, so the Java method must return java.lang.String for
/// the lookup to match. The text is handed back without trimming, checking or conversion.
/// </summary>
public static string hsp_coinChargeHistory_getPgId(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getPgId",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getCpId(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getCpId",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getMemo(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getMemo",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getMgrId(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getMgrId",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getItemId(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getItemId",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getTitle(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getTitle",coinChargeHistoryNum); }
/// <summary>
/// The pay date comes back as a string, not a DateTime, so any parsing or time zone handling is
/// left to the caller.
/// </summary>
public static string hsp_coinChargeHistory_getPayDate(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getPayDate",coinChargeHistoryNum); }
/// <summary>
/// The cancel flag is returned as a string rather than a bool, so callers test it by comparing
/// strings.
/// </summary>
public static string hsp_coinChargeHistory_getCancelFg(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getCancelFg",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getChargeItemId(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getChargeItemId",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getCurrency(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getCurrency",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getLocation(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getLocation",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getAuthNo(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getAuthNo",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getAuthDate(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getAuthDate",coinChargeHistoryNum); }
/// <summary>
/// Both counts are read with the same record number as the field getters, so a caller gets them
/// from a record it already holds, not through a separate query.
/// </summary>
public static int hsp_coinChargeHistory_getRowCnt(int coinChargeHistoryNum) { return _activityClass.CallStatic<int>("hsp_coinChargeHistory_getRowCnt",coinChargeHistoryNum); }
public static int hsp_coinChargeHistory_getTotalCnt(int coinChargeHistoryNum) { return _activityClass.CallStatic<int>("hsp_coinChargeHistory_getTotalCnt",coinChargeHistoryNum); }
public static string hsp_coinChargeHistory_getReserved(int coinChargeHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinChargeHistory_getReserved",coinChargeHistoryNum); }
/// <summary>
/// The coin use history group below repeats the charge history pattern with its own record number
/// and Java method names. Here toString gives one string built on the Java side for the whole
/// record.
/// </summary>
public static string hsp_coinUseHistory_toString(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_toString",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getPaySeq(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getPaySeq",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getTrType(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getTrType",coinUseHistoryNum); }
/// <summary>
/// Amounts and balances are requested as Java long, which is 64-bit like C# long, so values pass
/// without narrowing.
/// </summary>
public static long hsp_coinUseHistory_getPayAmt(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getPayAmt",coinUseHistoryNum); }
public static long hsp_coinUseHistory_getCoinBal(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getCoinBal",coinUseHistoryNum); }
public static long hsp_coinUseHistory_getChrg1Bal(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getChrg1Bal",coinUseHistoryNum); }
public static long hsp_coinUseHistory_getChrg2Bal(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getChrg2Bal",coinUseHistoryNum); }
public static long hsp_coinUseHistory_getChrg3Bal(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getChrg3Bal",coinUseHistoryNum); }
public static long hsp_coinUseHistory_getChrg4Bal(int coinUseHistoryNum) { return _activityClass.CallStatic<long>("hsp_coinUseHistory_getChrg4Bal",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getPgId(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getPgId",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getCpId(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getCpId",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getMemo(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getMemo",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getMgrId(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getMgrId",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getItemId(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getItemId",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getTitle(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getTitle",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getPayDate(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getPayDate",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getCancelFg(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getCancelFg",coinUseHistoryNum); }
/// <summary>
/// The request document number is the one field in this group with no match among the charge
/// history getters shown above.
/// </summary>
public static string hsp_coinUseHistory_getReqDocno(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getReqDocno",coinUseHistoryNum); }
/// <summary>
/// Like the charge history counts, these take the record number instead of a query handle.
/// </summary>
public static int hsp_coinUseHistory_getRowCnt(int coinUseHistoryNum) { return _activityClass.CallStatic<int>("hsp_coinUseHistory_getRowCnt",coinUseHistoryNum); }
public static int hsp_coinUseHistory_getTotalCnt(int coinUseHistoryNum) { return _activityClass.CallStatic<int>("hsp_coinUseHistory_getTotalCnt",coinUseHistoryNum); }
public static string hsp_coinUseHistory_getReserved(int coinUseHistoryNum) { return _activityClass.CallStatic<string>("hsp_coinUseHistory_getReserved",coinUseHistoryNum); }
/// <summary>
/// The four arguments are boxed in this order and give the signature
/// (ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z. Reordering gameId, gameVersion and
/// cbGameObject changes what Java receives without any compile error, because all three are
/// strings.
/// </summary>
public static bool hsp_core_createInstance(int gameNo, string gameId, string gameVersion, string cbGameObject) { return _activityClass.CallStatic<bool>("hsp_core_createInstance",gameNo,gameId,gameVersion,cbGameObject); }
/// <summary>
/// The getters from here to getOAuthAccessToken take no arguments. Each reads a value held on the
/// Java side at the moment of the call, so two reads in a row may differ if Java state changed
/// between them.
/// </summary>
public static int hsp_core_getServiceProperties() { return _activityClass.CallStatic<int>("hsp_core_getServiceProperties"); }
public static int hsp_core_getGameNo() { return _activityClass.CallStatic<int>("hsp_core_getGameNo"); }
public static string hsp_core_getGameID() { return _activityClass.CallStatic<string>("hsp_core_getGameID"); }
public static string hsp_core_getGameVersion() { return _activityClass.CallStatic<string>("hsp_core_getGameVersion"); }
public static string hsp_core_getTicket() { return _activityClass.CallStatic<string>("hsp_core_getTicket"); }
/// <summary>
/// The state is returned as a raw int, and no enum conversion is done here.
/// </summary>
public static int hsp_core_getState() { return _activityClass.CallStatic<int>("hsp_core_getState"); }
/// <summary>
/// The member number is a 64-bit long, while the game number above is an int.
/// </summary>
public static long hsp_core_getMemberNo() { return _activityClass.CallStatic<long>("hsp_core_getMemberNo"); }
public static int hsp_core_getLoginType() { return _activityClass.CallStatic<int>("hsp_core_getLoginType"); }
public static string hsp_core_getOAuthAccessToken() { return _activityClass.CallStatic<string>("hsp_core_getOAuthAccessToken"); }
/// <summary>
/// Void wrappers use the non-generic CallStatic and return when the Java method returns. This side
/// gets no result, and handlerNum is forwarded as a plain int alongside the login flag.
/// </summary>
public static void hsp_core_login(bool manualLogin, int handlerNum) { _activityClass.CallStatic("hsp_core_login",manualLogin,handlerNum); }
/// <summary>
/// The provider type is passed as an int, so the signature is (II)V, the same shape as several
/// other two-int calls, and only the method name tells them apart.
/// </summary>
public static void hsp_core_login_oauthprovider(int oauthProviderType, int handlerNum) { _activityClass.CallStatic("hsp_core_login_oauthprovider",oauthProviderType,handlerNum); }
public static void hsp_core_logout(int handlerNum) { _activityClass.CallStatic("hsp_core_logout",handlerNum); }
public static void hsp_core_suspend(int handlerNum) { _activityClass.CallStatic("hsp_core_suspend",handlerNum); }
public static void hsp_core_resetAccount(int handlerNum) { _activityClass.CallStatic("hsp_core_resetAccount",handlerNum); }
public static void hsp_core_withdrawAccount(int handlerNum) { _activityClass.CallStatic("hsp_core_withdrawAccount",handlerNum); }
/// <summary>
/// This form sends only the handler number. The next two wrappers call a different Java name and
/// add a mapping type.
/// </summary>
public static void hsp_core_requestMappingToAccount(int handlerNum) { _activityClass.CallStatic("hsp_core_requestMappingToAccount",handlerNum); }
/// <summary>
/// Signature (II)V: the mapping type followed by the handler number.
/// </summary>
public static void hsp_core_requestMappingToAccountByType(int mappingType, int handlerNum) { _activityClass.CallStatic("hsp_core_requestMappingToAccountByType",mappingType,handlerNum); }
/// <summary>
/// This wrapper calls the same Java name as requestMappingToAccountByType, but with three arguments
/// giving (IZI)V. The lookup therefore lands on a different Java overload, chosen only by the
/// argument list. Passing overwrite in another position would change the signature.
/// </summary>
public static void hsp_core_requestMappingToAccountByTypeOverwrite(int mappingType, bool overwrite, int handlerNum) { _activityClass.CallStatic("hsp_core_requestMappingToAccountByType",mappingType,overwrite,handlerNum); }
/// <summary>
/// The server time is not returned here, since the call is void. Only the handler number crosses to
/// Java.
/// </summary>
public static void hsp_core_requestServerUTC(int handlerNum) { _activityClass.CallStatic("hsp_core_requestServerUTC",handlerNum); }
public static void hsp_core_requestChangeGuestMemberNo(int handlerNum) { _activityClass.CallStatic("hsp_core_requestChangeGuestMemberNo",handlerNum); }
/// <summary>
/// In the profile group, detailedProfileNum is forwarded unchanged as the first argument of every
/// call. Whatever it refers to is resolved on the Java side.
/// </summary>
public static string hsp_detailedProfile_toString(int detailedProfileNum) { return _activityClass.CallStatic<string>("hsp_detailedProfile_toString",detailedProfileNum); }
public static bool hsp_detailedProfile_isAdmin(int detailedProfileNum) { return _activityClass.CallStatic<bool>("hsp_detailedProfile_isAdmin",detailedProfileNum); }
/// <summary>
/// Relation types in both directions come back as raw ints, and no mapping is applied here.
/// </summary>
public static int hsp_detailedProfile_getRelationTypeFromMe(int detailedProfileNum) { return _activityClass.CallStatic<int>("hsp_detailedProfile_getRelationTypeFromMe",detailedProfileNum); }
public static int hsp_detailedProfile_getRelationTypeToMe(int detailedProfileNum) { return _activityClass.CallStatic<int>("hsp_detailedProfile_getRelationTypeToMe",detailedProfileNum); }
public static bool hsp_detailedProfile_isNicknameChanged(int detailedProfileNum) { return _activityClass.CallStatic<bool>("hsp_detailedProfile_isNicknameChanged",detailedProfileNum); }
public static int hsp_detailedProfile_getAge(int detailedProfileNum) { return _activityClass.CallStatic<int>("hsp_detailedProfile_getAge",detailedProfileNum); }
public static int hsp_detailedProfile_getGender(int detailedProfileNum) { return _activityClass.CallStatic<int>("hsp_detailedProfile_getGender",detailedProfileNum); }
public static string hsp_detailedProfile_getTodayWords(int detailedProfileNum) { return _activityClass.CallStatic<string>("hsp_detailedProfile_getTodayWords",detailedProfileNum); }
public static bool hsp_detailedProfile_isAgeExposed(int detailedProfileNum) { return _activityClass.CallStatic<bool>("hsp_detailedProfile_isAgeExposed",detailedProfileNum); }
public static bool hsp_detailedProfile_isGenderExposed(int detailedProfileNum) { return _activityClass.CallStatic<bool>("hsp_detailedProfile_isGenderExposed",detailedProfileNum); }
/// <summary>
/// Both ints are forwarded in order, giving (II)I. The type value goes through unchecked, so an
/// out-of-range type is handled, or not, by Java.
/// </summary>
public static int hsp_detailedProfile_getPunishmentCount(int detailedProfileNum, int type) { return _activityClass.CallStatic<int>("hsp_detailedProfile_getPunishmentCount",detailedProfileNum,type); }
public static string hsp_detailedProfile_getPunishmentEndDate(int detailedProfileNum, int type) { return _activityClass.CallStatic<string>("hsp_detailedProfile_getPunishmentEndDate",detailedProfileNum,type); }
/// <summary>
/// The code argument selects which identity provider entry is asked about, and getIdpID below takes
/// the same pair.
/// </summary>
public static bool hsp_detailedProfile_isIdpIDExposed(int detailedProfileNum, int code) { return _activityClass.CallStatic<bool>("hsp_detailedProfile_isIdpIDExposed",detailedProfileNum,code); }
public static string hsp_detailedProfile_getIdpID(int detailedProfileNum, int code) { return _activityClass.CallStatic<string>("hsp_detailedProfile_getIdpID",detailedProfileNum,code); }
/// <summary>
/// The played game number list arrives as one string. Splitting it into numbers is left to the
/// caller.
/// </summary>
public static string hsp_detailedProfile_getPlayedGameNoList(int detailedProfileNum) { return _activityClass.CallStatic<string>("hsp_detailedProfile_getPlayedGameNoList",detailedProfileNum); }
public static string hsp_detailedProfile_getGameUserData(int detailedProfileNum) { return _activityClass.CallStatic<string>("hsp_detailedProfile_getGameUserData",detailedProfileNum); }
/// <summary>
/// The game group takes gameNum as its first argument. The launch calls below add a requester URI
/// string.
/// </summary>
public static string hsp_game_toString(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_toString",gameNum); }
public static int hsp_game_getGameNo(int gameNum) { return _activityClass.CallStatic<int>("hsp_game_getGameNo",gameNum); }
public static string hsp_game_getGameID(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getGameID",gameNum); }
public static string hsp_game_getGameName(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getGameName",gameNum); }
public static string hsp_game_getGameIconURL(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getGameIconURL",gameNum); }
public static string hsp_game_getStatusCode(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getStatusCode",gameNum); }
/// <summary>
/// The admin member number uses long, matching the member number type in the core group.
/// </summary>
public static long hsp_game_getAdminMemberNo(int gameNum) { return _activityClass.CallStatic<long>("hsp_game_getAdminMemberNo",gameNum); }
public static string hsp_game_getRedirectionURL(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getRedirectionURL",gameNum); }
public static string hsp_game_getBundleID(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getBundleID",gameNum); }
public static string hsp_game_getCustomURL(int gameNum) { return _activityClass.CallStatic<string>("hsp_game_getCustomURL",gameNum); }
/// <summary>
/// Support and install checks return Java booleans mapped to C# bool.
/// </summary>
public static bool hsp_game_isSupported(int gameNum) { return _activityClass.CallStatic<bool>("hsp_game_isSupported",gameNum); }
public static bool hsp_game_isInstalled(int gameNum) { return _activityClass.CallStatic<bool>("hsp_game_isInstalled",gameNum); }
/// <summary>
/// The three launch wrappers share the signature (ILjava/lang/String;)Z and differ only by Java
/// method name. The bool reports what the Java method returned.
/// </summary>
public static bool hsp_game_launchApp(int gameNum, string requesterURI) { return _activityClass.CallStatic<bool>("hsp_game_launchApp",gameNum,requesterURI); }
public static bool hsp_game_launchStore(int gameNum, string requesterURI) { return _activityClass.CallStatic<bool>("hsp_game_launchStore",gameNum,requesterURI); }
public static bool hsp_game_launchAppOrStore(int gameNum, string requesterURI) { return _activityClass.CallStatic<bool>("hsp_game_launchAppOrStore",gameNum,requesterURI); }
/// <summary>
/// The index and count are passed as ints with the handler, so the Java signature is (III)V.
/// </summary>
public static void hsp_game_loadGames(int index, int count, int handlerNum) { _activityClass.CallStatic("hsp_game_loadGames",index,count,handlerNum); }
/// <summary>
/// This wrapper calls the Java name hsp_game_loadGames, not a name ending in 2. Because the first
/// argument is an int array, the signature becomes ([II)V, so Java selects the overload that takes
/// game numbers instead of the index and count form.
/// </summary>
public static void hsp_game_loadGames2(int[] gameNos, int handlerNum) { _activityClass.CallStatic("hsp_game_loadGames",gameNos,handlerNum); }
/// <summary>
/// Game log records follow the same handle-first getter pattern. The played dates below are plain
/// strings.
/// </summary>
public static string hsp_gameLog_toString(int gameLogNum) { return _activityClass.CallStatic<string>("hsp_gameLog_toString",gameLogNum); }
public static int hsp_gameLog_getGameNo(int gameLogNum) { return _activityClass.CallStatic<int>("hsp_gameLog_getGameNo",gameLogNum); }
public static string hsp_gameLog_getFirstPlayedDate(int gameLogNum) { return _activityClass.CallStatic<string>("hsp_gameLog_getFirstPlayedDate",gameLogNum); }
public static string hsp_gameLog_getLastPlayedDate(int gameLogNum) { return _activityClass.CallStatic<string>("hsp_gameLog_getLastPlayedDate",gameLogNum); }
/// <summary>
/// The arguments build ([IJI)V. The member number must stay a long, because an int would build a
/// different signature that no Java method may match.
/// </summary>
public static void hsp_gameLog_loadGameLogs(int[] gameNos, long memberNo, int handlerNum) { _activityClass.CallStatic("hsp_gameLog_loadGameLogs",gameNos,memberNo,handlerNum); }
/// <summary>
/// Mail getters take gameMailNum. The number and member getters below read 64-bit values.
/// </summary>
public static string hsp_gameMail_toString(int gameMailNum) { return _activityClass.CallStatic<string>("hsp_gameMail_toString",gameMailNum); }
public static long hsp_gameMail_getMailNo(int gameMailNum) { return _activityClass.CallStatic<long>("hsp_gameMail_getMailNo",gameMailNum); }
public static long hsp_gameMail_getSenderMemberNo(int gameMailNum) { return _activityClass.CallStatic<long>("hsp_gameMail_getSenderMemberNo",gameMailNum); }
public static long hsp_gameMail_getReceiverMemberNo(int gameMailNum) { return _activityClass.CallStatic<long>("hsp_gameMail_getReceiverMemberNo",gameMailNum); }
public static bool hsp_gameMail_isSenderAdmin(int gameMailNum) { return _activityClass.CallStatic<bool>("hsp_gameMail_isSenderAdmin",gameMailNum); }
public static bool hsp_gameMail_isReceiverAdmin(int gameMailNum) { return _activityClass.CallStatic<bool>("hsp_gameMail_isReceiverAdmin",gameMailNum); }
/// <summary>
/// The content type is a raw int, and the same int is used when loading, counting, sending and
/// modifying mail below.
/// </summary>
public static int hsp_gameMail_getContentType(int gameMailNum) { return _activityClass.CallStatic<int>("hsp_gameMail_getContentType",gameMailNum); }
public static string hsp_gameMail_getContent(int gameMailNum) { return _activityClass.CallStatic<string>("hsp_gameMail_getContent",gameMailNum); }
public static string hsp_gameMail_getSentDate(int gameMailNum) { return _activityClass.CallStatic<string>("hsp_gameMail_getSentDate",gameMailNum); }
public static string hsp_gameMail_getReceivedDate(int gameMailNum) { return _activityClass.CallStatic<string>("hsp_gameMail_getReceivedDate",gameMailNum); }
public static string hsp_gameMail_getReserved(int gameMailNum) { return _activityClass.CallStatic<string>("hsp_gameMail_getReserved",gameMailNum); }
/// <summary>
/// Seven arguments are boxed in order to give (IILjava/lang/String;IIZI)V. The base date travels as
/// a string, and paging values are not checked here.
/// </summary>
public static void hsp_gameMail_loadGameMails(int contentType, int targetMailBox, string baseDate, int pageNo, int pageSize, bool updateReadenTime, int handlerNum) { _activityClass.CallStatic("hsp_gameMail_loadGameMails",contentType,targetMailBox,baseDate,pageNo,pageSize,updateReadenTime,handlerNum); }
public static void hsp_gameMail_queryNewGameMailCount(int contentType, int handlerNum) { _activityClass.CallStatic("hsp_gameMail_queryNewGameMailCount",contentType,handlerNum); }
/// <summary>
/// The receiver is a long member number, and the content is sent as given, with no length or format
/// check on this side.
/// </summary>
public static void hsp_gameMail_sendGameMail(long receiverMemberNo, int contentType, string content, int handlerNum) { _activityClass.CallStatic("hsp_gameMail_sendGameMail",receiverMemberNo,contentType,content,handlerNum); }
/// <summary>
/// Removal and modification take an existing gameMailNum rather than a mail number, so the record
/// must come from a mail already loaded on the Java side.
/// </summary>
public static void hsp_gameMail_removeGameMail(int gameMailNum, int targetMailBox, int handlerNum) { _activityClass.CallStatic("hsp_gameMail_removeGameMail",gameMailNum,targetMailBox,handlerNum); }
public static void hsp_gameMail_modifyGameMail(int gameMailNum, int contentType, string content, int handlerNum) { _activityClass.CallStatic("hsp_gameMail_modifyGameMail",gameMailNum,contentType,content,handlerNum); }
/// <summary>
/// Delivery is requested with only a handler number, and finishItemDelivery below takes the
/// transaction and item sequences.
/// </summary>
public static void hsp_itemDelivery_requestItemDelivery(int handlerNum) { _activityClass.CallStatic("hsp_itemDelivery_requestItemDelivery",handlerNum); }
/// <summary>
/// The transaction id and sequence array give the signature (J[J)Z. An empty array is still passed
/// through as it is, and the returned bool is whatever Java reports.
/// </summary>
public static bool hsp_itemDelivery_finishItemDelivery(long transactionId, long[] itemSequenceList) { return _activityClass.CallStatic<bool>("hsp_itemDelivery_finishItemDelivery",transactionId,itemSequenceList); }
/// <summary>
/// The LINE checks take no arguments and return Java booleans read at call time.
/// </summary>
public static bool hsp_line_isInstalled() { return _activityClass.CallStatic<bool>("hsp_line_isInstalled"); }
public static bool hsp_line_canAuthorize() { return _activityClass.CallStatic<bool>("hsp_line_canAuthorize"); }
public static bool hsp_line_isAccountAuthorized() { return _activityClass.CallStatic<bool>("hsp_line_isAccountAuthorized"); }
/// <summary>
/// This void call sends no arguments, and nothing returns to show whether the launch happened.
/// </summary>
public static void hsp_line_launchLine() { _activityClass.CallStatic("hsp_line_launchLine"); }
/// <summary>
/// The package id string is forwarded without checks, so an empty or null value reaches Java
/// unchanged.
/// </summary>
public static void hsp_line_launchLineShop(string packageId) { _activityClass.CallStatic("hsp_line_launchLineShop",packageId); }
/// <summary>
/// The text is passed unchanged and the bool result comes straight from Java.
/// </summary>
public static bool hsp_line_sendTextMessage(string text) { return _activityClass.CallStatic<bool>("hsp_line_sendTextMessage",text); }
/// <summary>
/// The image path is forwarded as it is. What it must contain for an image message
/// is decided on the Java side.
/// </summary>
public static bool hsp_line_sendImageMessage(string imagePath) { return _activityClass.CallStatic<bool>("hsp_line_sendImageMessage",imagePath); }
}
