/*
 * Bridges the message, profile, payment, product, promotion, ranking and result calls of this
 * controller to the static methods reached through the static _activityClass field. Every method
 * here is a one-line forwarder: it hands CallStatic a method-name string plus its own arguments in
 * the same order, and either returns nothing or returns CallStatic's typed result. Getters take an
 * int such as messageNum or profileNum that is passed on unchanged to pick the item being read.
 * Operations that start work take a trailing handlerNum and return void, so their outcome does not
 * come back through the call itself. Because the target is chosen by a string, renaming a C#
 * method changes nothing on the called side, but editing a string, or the order or types of
 * arguments, changes what is invoked, and the compiler cannot check it.
 */
using UnityEngine;
using System;

public partial class HSPUnityPluginController : MonoBehaviour
{
    /// <summary>
    /// Sends the app-link message to receivers given as mid strings. All nine arguments reach the
    /// called method in the order listed, so reordering these parameters silently moves values into
    /// other slots on the far side. No value is checked or defaulted here; nulls and empty strings
    /// are forwarded as given.
    /// </summary>
    public static void hsp_line_sendAppLinkMessageWithMid(String[] receiverMids, String text, String previewUrl, 
	   	String subText, String altText, String linkText, String iLinkUri, String aLinkUri, int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_sendAppLinkMessageWithMid", receiverMids, text, previewUrl, subText, 
		                          altText, linkText, iLinkUri, aLinkUri, handlerNum);
	}
    
	/// <summary>
	/// Same payload as the mid variant, but receivers are long member numbers and the call goes out
	/// under its own method name, so the two variants differ in target as well as in receiver type.
	/// </summary>
	public static void hsp_line_sendAppLinkMessageWithMemberNo(long[] receiverMemberNos, String text, 
		String previewUrl, String subText, String altText, String linkText, String iLinkUri, String aLinkUri, 
		int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_sendAppLinkMessageWithMemberNo", receiverMemberNos, text, previewUrl, 
		                          subText, altText, linkText, iLinkUri, aLinkUri, handlerNum);
	}
	
	/// <summary>
	/// Offset and count are forwarded untouched; no range check is made, so zero or negative values
	/// reach the called side as given.
	/// </summary>
	public static void hsp_line_queryLineFriends(int offset, int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_queryLineFriends", offset, count, handlerNum);
	}
    
    /// <summary>
    /// The member-number array is passed whole; a null or empty array is not filtered here.
    /// </summary>
    public static void hsp_line_queryMids(long[] memberNos, int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_queryMids", memberNos, handlerNum);
	}
	
	/// <summary>
	/// Fifteen arguments are forwarded positionally. dynamicObjKey and dynamicObjVal are separate
	/// arrays and nothing here checks that their lengths agree, so any pairing of keys to values
	/// depends entirely on the called side.
	/// </summary>
	public static void hsp_line_registerLineTimelineActivity(long templateId, long[] objIds, String[] dynamicObjKey, 
		String[]  dynamicObjVal, String title, String text, String subText, String aTargetUrl, String iTargetUrl, 
		String aMarketUrl, String iMarketUrl, String thumbnailUrl, int thumbnailWidth, int thumbnailHeight, int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_registerLineTimelineActivity", templateId, objIds, dynamicObjKey, 
		                          dynamicObjVal, title, text, subText, aTargetUrl, iTargetUrl, aMarketUrl, 
		                          iMarketUrl, thumbnailUrl, thumbnailWidth, thumbnailHeight, handlerNum);
	}
	
	/// <summary>
	/// Forwards the sticker package id with the handler number; nothing is returned.
	/// </summary>
	public static void hsp_line_requestMissionSticker(String packageId, int handlerNum)
	{
		_activityClass.CallStatic("hsp_line_requestMissionSticker", packageId, handlerNum);
	}
	
	/// <summary>
	/// The hsp_message getters that follow all take the same messageNum and return CallStatic's
	/// result typed as string, long, int or bool. The type argument of each CallStatic must match
	/// what the called method returns, since a mismatch surfaces only at run time.
	/// </summary>
	public static string hsp_message_toString(int messageNum)
	{
		return _activityClass.CallStatic<string>("hsp_message_toString", messageNum);
	}
	
	/// <summary>
	/// Returns a long message number, distinct from the int messageNum that selects the message
	/// being read.
	/// </summary>
	public static long hsp_message_getMessageNo(int messageNum)
	{
		return _activityClass.CallStatic<long>("hsp_message_getMessageNo", messageNum);
	}
	
	public static long hsp_message_getSenderMemberNo(int messageNum)
	{
		return _activityClass.CallStatic<long>("hsp_message_getSenderMemberNo", messageNum);
	}
	
	public static long hsp_message_getReceiverMemberNo(int messageNum)
	{
		return _activityClass.CallStatic<long>("hsp_message_getReceiverMemberNo", messageNum);
	}
	
	public static int hsp_message_getContentType(int messageNum)
	{
		return _activityClass.CallStatic<int>("hsp_message_getContentType", messageNum);
	}
	
	public static string hsp_message_getContent(int messageNum)
	{
		return _activityClass.CallStatic<string>("hsp_message_getContent", messageNum);
	}
	
	/// <summary>
	/// The send date arrives as a string and is not parsed here, so any conversion to a date type
	/// is left to the caller.
	/// </summary>
	public static string hsp_message_getSendedDate(int messageNum)
	{
		return _activityClass.CallStatic<string>("hsp_message_getSendedDate", messageNum);
	}
	
	public static bool hsp_message_isSenderAdmin(int messageNum)
	{
		return _activityClass.CallStatic<bool>("hsp_message_isSenderAdmin", messageNum);
	}
	
	public static bool hsp_message_isReceiverAdmin(int messageNum)
	{
		return _activityClass.CallStatic<bool>("hsp_message_isReceiverAdmin", messageNum);
	}
	
	/// <summary>
	/// The long messageNo taken here has the same type that hsp_message_getMessageNo returns, so a
	/// value read from one loaded message can be handed back to start the next load; count is
	/// forwarded without limits.
	/// </summary>
	public static void hsp_message_loadMessagesFromMessageNo(long messageNo, int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_loadMessagesFromMessageNo", messageNo, count, handlerNum);
	}
	
	/// <summary>
	/// Takes only the handler number, so the count it asks for is not returned by this call.
	/// </summary>
	public static void hsp_message_queryNewMessageCount(int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_queryNewMessageCount", handlerNum);
	}
	
	/// <summary>
	/// Mirrors the message-count query under a separate name for notices.
	/// </summary>
	public static void hsp_message_queryNewNoticeCount(int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_queryNewNoticeCount", handlerNum);
	}
	
	public static void hsp_message_sendTextMessage(long memberNo, String text, int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_sendTextMessage", memberNo, text, handlerNum);
	}
	
	/// <summary>
	/// The packet's int type and raw byte array are passed together; the bytes are neither copied
	/// nor inspected here.
	/// </summary>
	public static void hsp_message_sendPacket(long memberNo, int type, byte[] data, int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_sendPacket", memberNo, type, data, handlerNum);
	}
	
	/// <summary>
	/// Keys and values go over as two separate arrays with no length check, next to the message
	/// text.
	/// </summary>
	public static void hsp_message_sendPushNotification(long memberNo, String message, String[] keys, 
		String[] values, int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_sendPushNotification", memberNo, message, keys, values, handlerNum);
	}
	
	/// <summary>
	/// Changing the push setting is asynchronous and reports through handlerNum; the current state
	/// is read by the synchronous bool getter below.
	/// </summary>
	public static void hsp_message_setPushNotification(bool enable, int handlerNum)
	{
		_activityClass.CallStatic("hsp_message_setPushNotification", enable, handlerNum);
	}
	
	/// <summary>
	/// Takes no arguments and returns the bool from CallStatic directly, so unlike the setter it
	/// needs no handler.
	/// </summary>
	public static bool hsp_message_isEnablePushNotification()
	{
		return _activityClass.CallStatic<bool>("hsp_message_isEnablePushNotification");
	}
	
	/// <summary>
	/// The hsp_myProfile getters take myProfileNum and return CallStatic's typed result.
	/// </summary>
	public static string hsp_myProfile_toString(int myProfileNum)
	{
		return _activityClass.CallStatic<string>("hsp_myProfile_toString", myProfileNum);
	}
	
	public static string hsp_myProfile_getHangameID(int myProfileNum)
	{
		return _activityClass.CallStatic<string>("hsp_myProfile_getHangameID", myProfileNum);
	}
	
	public static bool hsp_myProfile_useAddressBook(int myProfileNum)
	{
		return _activityClass.CallStatic<bool>("hsp_myProfile_useAddressBook", myProfileNum);
	}
	
	public static string hsp_myProfile_getPhoneNo(int myProfileNum)
	{
		return _activityClass.CallStatic<string>("hsp_myProfile_getPhoneNo", myProfileNum);
	}
	
	/// <summary>
	/// Unlike the other myProfile calls it takes no myProfileNum, only the handler number.
	/// </summary>
	public static void hsp_myProfile_loadMyProfile(int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_loadMyProfile", handlerNum);
	}

	/// <summary>
	/// The report and confirm calls that follow share one shape: myProfileNum first, the new value
	/// next, handlerNum last, with nothing returned.
	/// </summary>
	public static void hsp_myProfile_reportNickname(int myProfileNum, String nickname, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportNickname", myProfileNum, nickname, handlerNum);
	}
	
	public static void hsp_myProfile_reportTodayWords(int myProfileNum, String todayWords, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportTodayWords", myProfileNum, todayWords, handlerNum);
	}
	
	/// <summary>
	/// Only myProfileNum and handlerNum are passed; no image data goes through this call.
	/// </summary>
	public static void hsp_myProfile_uploadProfileImage(int myProfileNum, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_uploadProfileImage", myProfileNum, handlerNum);
	}
	
	public static void hsp_myProfile_deleteProfileImage(int myProfileNum, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_deleteProfileImage", myProfileNum, handlerNum);
	}
	
	public static void hsp_myProfile_requestCertificationNo(int myProfileNum, String phoneNo, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_requestCertificationNo", myProfileNum, phoneNo, handlerNum);
	}
	/// <summary>
	/// Calls the same method name as hsp_myProfile_requestCertificationNo, but with four arguments
	/// instead of three, so the called side can tell the two apart only by argument list; adding or
	/// removing the email argument changes which target is reached.
	/// </summary>
	public static void hsp_myProfile_requestCertificationNo2(int myProfileNum, String phoneNo, String email,
		int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_requestCertificationNo", myProfileNum, phoneNo, email, handlerNum);
	}
	
	/// <summary>
	/// The certification number is forwarded as an int; leading zeros in a typed-in code would not
	/// survive conversion to int before this call.
	/// </summary>
	public static void hsp_myProfile_reportPhoneNo(int myProfileNum, int certificationNo, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportPhoneNo", myProfileNum, certificationNo, handlerNum);
	}
	
	/// <summary>
	/// Year, month and day go over as three separate ints with no validation, so an impossible day
	/// is forwarded as is.
	/// </summary>
	public static void hsp_myProfile_reportBirthDate(int myProfileNum, int year, int month, int day, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportBirthDate", myProfileNum, year, month, day, handlerNum);
	}
	
	public static void hsp_myProfile_reportGender(int myProfileNum, int gender, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportGender", myProfileNum, gender, handlerNum);
	}
	
	/// <summary>
	/// idpCode selects which identity provider the id belongs to; both are forwarded unchecked.
	/// </summary>
	public static void hsp_myProfile_reportIdpID(int myProfileNum, int idpCode, String id, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportIdpID", myProfileNum, idpCode, id, handlerNum);
	}
	
	public static void hsp_myProfile_reportGameUserData(int myProfileNum, String gameUserData, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_reportGameUserData", myProfileNum, gameUserData, handlerNum);
	}
	
	public static void hsp_myProfile_confirmToExposeOnline(int myProfileNum, bool confirm, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_confirmToExposeOnline", myProfileNum, confirm, handlerNum);
	}
	
	public static void hsp_myProfile_confirmToExposeAge(int myProfileNum, bool confirm, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_confirmToExposeAge", myProfileNum, confirm, handlerNum);
	}
	
	public static void hsp_myProfile_confirmToExposeGender(int myProfileNum, bool confirm, int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_confirmToExposeGender", myProfileNum, confirm, handlerNum);
	}
	
	/// <summary>
	/// Like the other expose confirmations but keyed additionally by idpCode, so each provider's id
	/// has its own setting.
	/// </summary>
	public static void hsp_myProfile_confirmToExposeIdpID(int myProfileNum, int idpCode, bool confirm,
		int handlerNum)
	{
		_activityClass.CallStatic("hsp_myProfile_confirmToExposeIdpID", myProfileNum, idpCode, confirm, handlerNum);
	}
	
	public static void hsp_myProfile_confirmToUseAddressbook(int myProfileNum, bool confirm, int handlerNum)	
	{
		_activityClass.CallStatic("hsp_myProfile_confirmToUseAddressbook", myProfileNum, confirm, handlerNum);
	}
	
	/// <summary>
	/// Returns the bool CallStatic yields at once, while handlerNum is also passed; the immediate
	/// return and anything reported through the handler are separate results.
	/// </summary>
	public static bool hsp_payment_purchase(String productId, int handlerNum)
	{
		return _activityClass.CallStatic<bool>("hsp_payment_purchase", productId, handlerNum);
	}
	
    /// <summary>
    /// Adds receiverMemberNo between product id and handler and uses its own method name.
    /// </summary>
    public static bool hsp_payment_purchase2(String productId, long receiverMemberNo, int handlerNum)
	{
		return _activityClass.CallStatic<bool>("hsp_payment_purchase2", productId, receiverMemberNo, handlerNum);
	}
	
	/// <summary>
	/// Synchronous and argument-free, returning CallStatic's bool.
	/// </summary>
	public static bool hsp_payment_closePaymentService()
	{
		return _activityClass.CallStatic<bool>("hsp_payment_closePaymentService");
	}
	
	/// <summary>
	/// Requests product information with no id list, unlike the Google IAB and store variants that
	/// follow.
	/// </summary>
	public static void hsp_payment_requestProductInfos(int handlerNum)
	{
		_activityClass.CallStatic("hsp_payment_requestProductInfos", handlerNum);
	}
	
	/// <summary>
	/// Forwards the product id array whole; null or empty arrays are not filtered here.
	/// </summary>
	public static void hsp_payment_requestGoogleIabProductInfos(String[] productIds, int handlerNum)
	{
		_activityClass.CallStatic("hsp_payment_requestGoogleIabProductInfos", productIds, handlerNum);
	}
	
	/// <summary>
	/// The same for the store product infos, answered through
	/// hsp_payment_requestStoreProductInfos_onProductInfos.
	/// </summary>
	public static void hsp_payment_requestStoreProductInfos(String[] productIds, int handlerNum)
	{
		_activityClass.CallStatic("hsp_payment_requestStoreProductInfos", productIds, handlerNum);
	}
	
	/// <summary>
	/// The hsp_productInfo getters take an int parameter named handlerNum, but it is the only
	/// argument forwarded, so here it alone selects which product info is read.
	/// </summary>
	public static string hsp_productInfo_toString(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_toString", handlerNum);
	}
	
	public static string hsp_productInfo_getProductID(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getProductID", handlerNum);
	}
	
	public static string hsp_productInfo_getProductName(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getProductName", handlerNum);
	}
	
	public static string hsp_productInfo_getProductDescription(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getProductDescription", handlerNum);
	}
	
	public static string hsp_productInfo_getProductInformation(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getProductInformation", handlerNum);
	}
	
	public static string hsp_productInfo_getCurrency(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getCurrency", handlerNum);
	}
	
	/// <summary>
	/// The price comes back as a double while the currency is a separate string getter, so a caller
	/// needs both to show an amount.
	/// </summary>
	public static double hsp_productInfo_getPrice(int handlerNum)
	{
		return _activityClass.CallStatic<double>("hsp_productInfo_getPrice", handlerNum);
	}
	
	public static string hsp_productInfo_getValidStartDate(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getValidStartDate", handlerNum);
	}
	
	public static string hsp_productInfo_getValidEndDate(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getValidEndDate", handlerNum);
	}
	
	/// <summary>
	/// Returns the item list as a single string; nothing here splits or parses it.
	/// </summary>
	public static string hsp_productInfo_getItemInfoList(int handlerNum)
	{
		return _activityClass.CallStatic<string>("hsp_productInfo_getItemInfoList", handlerNum);
	}
	
	/// <summary>
	/// The hsp_profile getters take profileNum and return CallStatic's typed result.
	/// </summary>
	public static string hsp_profile_toString(int profileNum)
	{
		return _activityClass.CallStatic<string>("hsp_profile_toString", profileNum);
	}
	
	public static long hsp_profile_getMemberNo(int profileNum)
	{
		return _activityClass.CallStatic<long>("hsp_profile_getMemberNo", profileNum);
	}
	
	public static string hsp_profile_getNickname(int profileNum)
	{
		return _activityClass.CallStatic<string>("hsp_profile_getNickname", profileNum);
	}
	
	public static bool hsp_profile_isValid(int profileNum)
	{
		return _activityClass.CallStatic<bool>("hsp_profile_isValid", profileNum);
	}
	
	public static bool hsp_profile_isOnlineExposed(int profileNum)
	{
		return _activityClass.CallStatic<bool>("hsp_profile_isOnlineExposed", profileNum);
	}
	
	public static string hsp_profile_getLastLoginDate(int profileNum)
	{
		return _activityClass.CallStatic<string>("hsp_profile_getLastLoginDate", profileNum);
	}
	
	public static int hsp_profile_getRecentPlayedGameNo(int profileNum)
	{
		return _activityClass.CallStatic<int>("hsp_profile_getRecentPlayedGameNo", profileNum);
	}
	
	/// <summary>
	/// Returns an int, not an object, passed straight from CallStatic.
	/// </summary>
	public static int hsp_profile_getDetailedProfile(int profileNum)
	{
		return _activityClass.CallStatic<int>("hsp_profile_getDetailedProfile", profileNum);
	}
	
	/// <summary>
	/// Looks the image up by profileNum; the variant below takes a long memberNo instead, and
	/// isThumbnail is passed through in both.
	/// </summary>
	public static string hsp_profile_getProfileImageURL(int profileNum, bool isThumbnail)
	{
		return _activityClass.CallStatic<string>("hsp_profile_getProfileImageURL", profileNum, isThumbnail);
	}
	
	public static string hsp_profile_getProfileImageURL2(long memberNo, bool isThumbnail)
	{
		return _activityClass.CallStatic<string>("hsp_profile_getProfileImageURL2", memberNo, isThumbnail);
	}
	
	/// <summary>
	/// Batch request by member numbers; the URLs are not returned here, only the handler number is
	/// passed along.
	/// </summary>
	public static void hsp_profile_requestProfileImageUrls(long[] memberNos, bool isThumbnail, int handlerNum)
	{
		_activityClass.CallStatic("hsp_profile_requestProfileImageUrls", memberNos, isThumbnail, handlerNum);
	}
	
	/// <summary>
	/// The member-number array goes over whole; duplicates or an empty array are not filtered here.
	/// </summary>
	public static void hsp_profile_loadProfiles(long[] memberNos, int handlerNum)
	{
		_activityClass.CallStatic("hsp_profile_loadProfiles", memberNos, handlerNum);
	}
	
	public static void hsp_profile_queryCurrentGameNos(long[] memberNos, int handlerNum)
	{
		_activityClass.CallStatic("hsp_profile_queryCurrentGameNos", memberNos, handlerNum);
	}
	
	/// <summary>
	/// Uses the int profileNum rather than a member number, so it applies to a profile already
	/// selectable by the getters above.
	/// </summary>
	public static void hsp_profile_loadDetailedProfile(int profileNum, int handlerNum)
	{
		_activityClass.CallStatic("hsp_profile_loadDetailedProfile", profileNum, handlerNum);
	}
	
	/// <summary>
	/// The hsp_promotionInfo getters take promotionInfoNum; each reward, bubble, button and banner
	/// getter has an _install counterpart with its own method name.
	/// </summary>
	public static string hsp_promotionInfo_toString(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_toString", promotionInfoNum);
	}
	
	public static int hsp_promotionInfo_getPromotionId(int promotionInfoNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionInfo_getPromotionId", promotionInfoNum);
	}
	
	public static int hsp_promotionInfo_getTypeCode(int promotionInfoNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionInfo_getTypeCode", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getEventUrl(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getEventUrl", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getRewardCode(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getRewardCode", promotionInfoNum);
	}
	
	public static int hsp_promotionInfo_getRewardValue(int promotionInfoNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionInfo_getRewardValue", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getBubbleText(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getBubbleText", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getButtonUrl(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getButtonUrl", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getPromotionBannerPortUrl(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getPromotionBannerPortUrl", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getPromotionBannerLandUrl(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getPromotionBannerLandUrl", promotionInfoNum);
	}
	
	/// <summary>
	/// The _install getters mirror the plain ones one for one; only the name string differs, so
	/// editing one suffix sends the call to the other set.
	/// </summary>
	public static string hsp_promotionInfo_getEventUrl_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getEventUrl_install", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getRewardCode_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getRewardCode_install", promotionInfoNum);
	}
	
	public static int hsp_promotionInfo_getRewardValue_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionInfo_getRewardValue_install", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getBubbleText_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getBubbleText_install", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getButtonUrl_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getButtonUrl_install", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getPromotionBannerPortUrl_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getPromotionBannerPortUrl_install", promotionInfoNum);
	}
	
	public static string hsp_promotionInfo_getPromotionBannerLandUrl_install(int promotionInfoNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionInfo_getPromotionBannerLandUrl_install", promotionInfoNum);
	}
	
	/// <summary>
	/// The hsp_promotionItem getters take promotionItemNum; unlike promotionInfo they include
	/// getPromotionType and have no _install counterparts.
	/// </summary>
	public static string hsp_promotionItem_toString(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_toString", promotionItemNum);
	}
	
	public static int hsp_promotionItem_getPromotionId(int promotionItemNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionItem_getPromotionId", promotionItemNum);
	}
	
	public static int hsp_promotionItem_getPromotionType(int promotionItemNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionItem_getPromotionType", promotionItemNum);
	}
	
	public static int hsp_promotionItem_getTypeCode(int promotionItemNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionItem_getTypeCode", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getEventUrl(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getEventUrl", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getRewardCode(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getRewardCode", promotionItemNum);
	}
	
	public static int hsp_promotionItem_getRewardValue(int promotionItemNum)
	{
		return _activityClass.CallStatic<int>("hsp_promotionItem_getRewardValue", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getBubbleText(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getBubbleText", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getButtonUrl(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getButtonUrl", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getPromotionBannerPortUrl(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getPromotionBannerPortUrl", promotionItemNum);
	}
	
	public static string hsp_promotionItem_getPromotionBannerLandUrl(int promotionItemNum)
	{
		return _activityClass.CallStatic<string>("hsp_promotionItem_getPromotionBannerLandUrl", promotionItemNum);
	}
	
	/// <summary>
	/// The hsp_ranking getters take rankingNum and return CallStatic's typed result.
	/// </summary>
	public static string hsp_ranking_toString(int rankingNum)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_toString", rankingNum);
	}
	
	public static int hsp_ranking_getFactor(int rankingNum)
	{
		return _activityClass.CallStatic<int>("hsp_ranking_getFactor", rankingNum);
	}
	
	public static string hsp_ranking_getName(int rankingNum)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_getName", rankingNum);
	}
	
	public static string hsp_ranking_getPeriods(int rankingNum)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_getPeriods", rankingNum);
	}
	
	public static string hsp_ranking_getUnit(int rankingNum)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_getUnit", rankingNum);
	}
	
	public static string hsp_ranking_getResetTime(int rankingNum)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_getResetTime", rankingNum);
	}
	
	/// <summary>
	/// The only ranking getter that needs a second argument, rankingPeriod, forwarded after
	/// rankingNum.
	/// </summary>
	public static string hsp_ranking_getResetDate(int rankingNum, int rankingPeriod)
	{
		return _activityClass.CallStatic<string>("hsp_ranking_getResetDate", rankingNum, rankingPeriod);
	}
	
	/// <summary>
	/// Loads by gameNo; the next method narrows the same request with a factor.
	/// </summary>
	public static void hsp_ranking_loadRankings(int gameNo, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_loadRankings", gameNo, handlerNum);
	}
	
	public static void hsp_ranking_loadRanking(int gameNo, int factor, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_loadRanking", gameNo, factor, handlerNum);
	}
	
	/// <summary>
	/// rankingFactors and rankingPeriods are separate arrays with no length check here, so how they
	/// pair up is decided by the called side.
	/// </summary>
	public static void hsp_ranking_queryScores(long memberNo, int gameNo, int[] rankingFactors, int[] rankingPeriods,
		int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryScores", memberNo, gameNo, rankingFactors, rankingPeriods, handlerNum);
	}
	
	/// <summary>
	/// Sent under the name hsp_rr rather than this method's own name, so searching the called side
	/// for hsp_ranking_reportRankingScore will not find it; key goes first, then score, factor,
	/// extraData and handlerNum.
	/// </summary>
	public static void hsp_ranking_reportRankingScore(int key, double score, int factor, string extraData, int handlerNum)
	{
		_activityClass.CallStatic("hsp_rr", key, score, factor,extraData , handlerNum);
	}
	
	/// <summary>
	/// scope, period, index and count are forwarded unchecked; the Previous variant below takes
	/// identical arguments under a different name.
	/// </summary>
	public static void hsp_ranking_queryScoresByScope(int rankingNum, int scope, int period, int index, 
		int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryScoresByScope", rankingNum, scope, period, index, count, handlerNum);
	}
	
	public static void hsp_ranking_queryPreviousScoresByScope(int rankingNum, int scope, int period, int index, 
		int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryPreviousScoresByScope", rankingNum, scope, period, index, count, handlerNum);
	}
	
	/// <summary>
	/// upCount and downCount are forwarded as given; zero or negative values are not rejected here.
	/// </summary>
	public static void hsp_ranking_queryScoresAroundMemberNo(int rankingNum, long memberNo, int period,
		int upCount, int downCount, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryScoresAroundMemberNo", rankingNum, memberNo, period, upCount, 
		                          downCount, handlerNum);
	}
	
	/// <summary>
	/// Same arguments as the current-scores version; only the method name differs.
	/// </summary>
	public static void hsp_ranking_queryPreviousScoresAroundMemberNo(int rankingNum, long memberNo, int period,
		int upCount, int downCount, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryPreviousScoresAroundMemberNo", rankingNum, memberNo, period, 
		                          upCount, downCount, handlerNum);
	}
	
	/// <summary>
	/// Restricts the scope query to the given member numbers, passed whole with no filtering.
	/// </summary>
	public static void hsp_ranking_queryScoresByScopeInMembers(int rankingNum, long[] memberNos, int period,
		int index, int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryScoresByScopeInMembers", rankingNum, memberNos, period,
		                          index, count, handlerNum);
	}
	
	/// <summary>
	/// The previous-period form of the in-members query, with the same argument order.
	/// </summary>
	public static void hsp_ranking_queryPreviousScoresByScopeInMembers(int rankingNum, long[] memberNos, int period,
		int index, int count, int handlerNum)
	{
		_activityClass.CallStatic("hsp_ranking_queryPreviousScoresByScopeInMembers", rankingNum, memberNos, period,
		                          index, count, handlerNum);
	}
	
	/// <summary>
	/// The hsp_result getters take resultNum and return the domain, code and detail of one result.
	/// </summary>
	public static string hsp_result_toString(int resultNum)
	{
		return _activityClass.CallStatic<string>("hsp_result_toString", resultNum);
	}
	
	public static string hsp_result_getDomain(int resultNum)
	{
		return _activityClass.CallStatic<string>("hsp_result_getDomain", resultNum);
	}
	
	/// <summary>
	/// The code comes back as an int; its meaning depends on the domain returned by
	/// hsp_result_getDomain for the same resultNum.
	/// </summary>
	public static int hsp_result_getCode(int resultNum)
	{
		return _activityClass.CallStatic<int>("hsp_result_getCode", resultNum);
	}
	
	public static string hsp_result_getDetail(int resultNum)
	{
		return _activityClass.CallStatic<string>("hsp_result_getDetail", resultNum);
	}
}
