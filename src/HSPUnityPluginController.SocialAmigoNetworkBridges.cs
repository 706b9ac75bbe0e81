/*
 * Exposes a flat set of static entry points for results, scores, service properties, social and
 * Amigo relations, UI launching, Facebook, Twitter, Kakao, Band, Jiuhao, OAuth 2.0 values, a web
 * client, utilities and member data storage. Each one forwards to the static method with the same
 * name on the shared _activityClass. Every method passes nameof of itself as that name, so the C#
 * name and the name looked up on the other side must stay identical. Methods with a result use
 * CallStatic<T> and hand back what it yields. Void methods forward their arguments, most ending
 * with handlerNum, and return nothing here; no other state is used.
 */
using UnityEngine;

public partial class HSPUnityPluginController : MonoBehaviour
{
	/// <summary>
	/// resultNum is forwarded unchanged, so this layer does no checking of its own. Because the
	/// looked-up name comes from nameof, renaming this method in C# alone makes the call look for a
	/// name that no longer matches.
	/// </summary>
	public static bool hsp_result_isSuccess(int resultNum) => _activityClass.CallStatic<bool>(nameof(hsp_result_isSuccess), resultNum);

	/// <summary>
	/// Returns nothing. The explicit object[] passed as args holds exactly two elements, resultNum
	/// then handlerNum, in the order the callee receives them, so swapping the parameters here
	/// swaps them on the receiving side too.
	/// </summary>
	public static void hsp_result_requestResultPageURL(int resultNum, int handlerNum) => _activityClass.CallStatic(nameof(hsp_result_requestResultPageURL), args: new object[] { resultNum, handlerNum });

    // score
	public static string hsp_score_toString(int scoreNum) => _activityClass.CallStatic<string>(nameof(hsp_score_toString), scoreNum);

	/// <summary>
	/// The type argument of CallStatic&lt;double&gt; decides what the result is read back as, so
	/// changing it to float or int changes the value returned, not only its C# type.
	/// </summary>
	public static double hsp_score_getScore(int scoreNum) => _activityClass.CallStatic<double>(nameof(hsp_score_getScore), scoreNum);

	/// <summary>
	/// Same shape as the other score getters: scoreNum is the sole argument, and the params form
	/// turns it into a one-element argument list.
	/// </summary>
	public static int hsp_score_getGrade(int scoreNum) => _activityClass.CallStatic<int>(nameof(hsp_score_getGrade), scoreNum);

	public static int hsp_score_getChangeGrade(int scoreNum) => _activityClass.CallStatic<int>(nameof(hsp_score_getChangeGrade), scoreNum);

	/// <summary>
	/// Read back as long, so a member number wider than 32 bits is not narrowed on the way in.
	/// </summary>
	public static long hsp_score_getMemberNo(int scoreNum) => _activityClass.CallStatic<long>(nameof(hsp_score_getMemberNo), scoreNum);

	/// <summary>
	/// Returns whatever string the callee yields for scoreNum; nothing here substitutes a default
	/// for a missing value.
	/// </summary>
	public static string hsp_score_getExtraData(int scoreNum) => _activityClass.CallStatic<string>(nameof(hsp_score_getExtraData), scoreNum);

    // serviceProperties
	public static void hsp_serviceProperties_loadServiceProperties(int handlerNum) => _activityClass.CallStatic(nameof(hsp_serviceProperties_loadServiceProperties), args: new object[] { handlerNum });

	/// <summary>
	/// webName is the only argument after the method name, passed through the params form as a
	/// one-element argument list.
	/// </summary>
	public static string hsp_serviceProperties_getWebURL(string webName) => _activityClass.CallStatic<string>(nameof(hsp_serviceProperties_getWebURL), webName);

	/// <summary>
	/// Same shape as getWebURL, keyed by serverName instead.
	/// </summary>
	public static string hsp_serviceProperties_getServerAddress(string serverName) => _activityClass.CallStatic<string>(nameof(hsp_serviceProperties_getServerAddress), serverName);

	/// <summary>
	/// Takes no argument, so CallStatic&lt;int&gt; receives only the method name and an empty
	/// argument list.
	/// </summary>
	public static int hsp_serviceProperties_getLaunchingState() => _activityClass.CallStatic<int>(nameof(hsp_serviceProperties_getLaunchingState));

	/// <summary>
	/// Like getLaunchingState, an argument-free int read.
	/// </summary>
	public static int hsp_serviceProperties_getMaxRankingSize() => _activityClass.CallStatic<int>(nameof(hsp_serviceProperties_getMaxRankingSize));

    // Social Network Service Implement
	public static void hsp_social_followMembers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_followMembers), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// The long[] travels as one element of the args array, beside handlerNum, giving a two-element
	/// array. A long[] cannot convert to object[], so it could never be spread into separate
	/// arguments.
	/// </summary>
	public static void hsp_social_blockMembers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_blockMembers), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// Same two-element shape as followMembers: the member array first, handlerNum second.
	/// </summary>
	public static void hsp_social_unfollowMembers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_unfollowMembers), args: new object[] { memberNos, handlerNum });

	public static void hsp_social_unblockMembers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_unblockMembers), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// Passes only handlerNum and returns nothing, so the count is not produced by this call.
	/// </summary>
	public static void hsp_social_queryFollowingMemberCount(int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryFollowingMemberCount), args: new object[] { handlerNum });

	public static void hsp_social_queryBlockingMemberCount(int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryBlockingMemberCount), args: new object[] { handlerNum });

	/// <summary>
	/// index and count are boxed as int here, unlike the Amigo list queries, which box them as
	/// long. For index 0 and count 20 the args array is {0, 20, handlerNum}, all Int32 values.
	/// </summary>
	public static void hsp_social_queryFollowingMembers(int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryFollowingMembers), args: new object[] { index, count, handlerNum });

	public static void hsp_social_queryBlockingMembers(int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryBlockingMembers), args: new object[] { index, count, handlerNum });

	public static void hsp_social_queryFollowers(int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryFollowers), args: new object[] { index, count, handlerNum });

	/// <summary>
	/// gameNo comes before the index, count pair, so the callee sees four positional values:
	/// gameNo, index, count, handlerNum.
	/// </summary>
	public static void hsp_social_queryMembersRecommended(int gameNo, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryMembersRecommended), args: new object[] { gameNo, index, count, handlerNum });

	/// <summary>
	/// The nickname string leads the argument list, followed by the same index, count and
	/// handlerNum trio as the other paged social queries.
	/// </summary>
	public static void hsp_social_queryMembersWithNickname(string nickname, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryMembersWithNickname), args: new object[] { nickname, index, count, handlerNum });

	public static void hsp_social_queryMembersPlayedGame(int gameNo, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryMembersPlayedGame), args: new object[] { gameNo, index, count, handlerNum });

	public static void hsp_social_queryFollowingMembersPlayedGame(int gameNo, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryFollowingMembersPlayedGame), args: new object[] { gameNo, index, count, handlerNum });

	/// <summary>
	/// idpCode takes the slot that gameNo holds in the neighbouring queries; the remaining three
	/// arguments keep the same order.
	/// </summary>
	public static void hsp_social_queryFollowingMemberIDs(int idpCode, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryFollowingMemberIDs), args: new object[] { idpCode, index, count, handlerNum });

	/// <summary>
	/// The three strings are positional, so senderPhoneNo, receiverPhoneNo and receiverName must
	/// stay in this order. Exchanging two of them still compiles, since all are strings, but swaps
	/// their meaning for the callee.
	/// </summary>
	public static void hsp_social_sendRecommendingSMS(string senderPhoneNo, string receiverPhoneNo, string receiverName, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_sendRecommendingSMS), args: new object[] { senderPhoneNo, receiverPhoneNo, receiverName, handlerNum });

	/// <summary>
	/// Two strings then handlerNum; as with the SMS variant, the compiler cannot catch a swap of
	/// the two addresses.
	/// </summary>
	public static void hsp_social_sendRecommendingEmail(string senderEmail, string receiverEmail, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_sendRecommendingEmail), args: new object[] { senderEmail, receiverEmail, handlerNum });

	/// <summary>
	/// A string[] passed alone to a params object[] parameter would convert to object[] and be
	/// spread into separate arguments. Wrapping it explicitly beside handlerNum keeps it whole:
	/// {"a","b"} with handlerNum 7 gives two arguments, not three.
	/// </summary>
	public static void hsp_social_queryHSPMemberNos(string[] idpIds, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryHSPMemberNos), args: new object[] { idpIds, handlerNum });

	/// <summary>
	/// The reverse lookup of queryHSPMemberNos: member numbers in as a long[], passed as one
	/// element.
	/// </summary>
	public static void hsp_social_queryIdpIds(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_queryIdpIds), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// globalIdpNum leads, followed by the usual index, count and handlerNum.
	/// </summary>
	public static void hsp_social_loadFriends(int globalIdpNum, int index, int count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_social_loadFriends), args: new object[] { globalIdpNum, index, count, handlerNum });

	/// <summary>
	/// The profile getters share one shape: socialFriendProfileNum is the only argument and a
	/// string comes back.
	/// </summary>
	public static string hsp_social_getSocialId(int socialFriendProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_social_getSocialId), socialFriendProfileNum);

	public static string hsp_social_getSocialNickname(int socialFriendProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_social_getSocialNickname), socialFriendProfileNum);

	public static string hsp_social_getSocialPhotoUrl(int socialFriendProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_social_getSocialPhotoUrl), socialFriendProfileNum);

	/// <summary>
	/// Returns the callee's string form of the profile; it does not build the text from the getters
	/// above.
	/// </summary>
	public static string hsp_social_toString(int socialFriendProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_social_toString), socialFriendProfileNum);

    // Amigo
	public static void hsp_amigo_proposeMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_proposeMates), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// The Amigo mate actions all share this shape: a long[] of member numbers as one element, then
	/// handlerNum.
	/// </summary>
	public static void hsp_amigo_acceptMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_acceptMates), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_rejectMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_rejectMates), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_dismissMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_dismissMates), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// Same two-element layout as the other mate actions; only the looked-up name differs.
	/// </summary>
	public static void hsp_amigo_deleteMatesProposal(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_deleteMatesProposal), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_blockMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_blockMates), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// proposedType is an int passed first; this call yields no count here, since it returns
	/// nothing.
	/// </summary>
	public static void hsp_amigo_queryProposedMatesCount(int proposedType, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryProposedMatesCount), args: new object[] { proposedType, handlerNum });

	/// <summary>
	/// index and count are declared long, so they are boxed as Int64. Passing int variables still
	/// compiles through implicit widening, but the value that reaches the callee is a long, which
	/// differs from the int paging in the social queries.
	/// </summary>
	public static void hsp_amigo_queryProposedMates(int proposedType, long index, long count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryProposedMates), args: new object[] { proposedType, index, count, handlerNum });

	public static void hsp_amigo_queryAmigoMatesCount(int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryAmigoMatesCount), args: new object[] { handlerNum });

	/// <summary>
	/// Same long index and count as queryProposedMates, without a leading type.
	/// </summary>
	public static void hsp_amigo_queryAmigoMates(long index, long count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryAmigoMates), args: new object[] { index, count, handlerNum });

	public static void hsp_amigo_queryAmigoBlockingMembersCount(int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryAmigoBlockingMembersCount), args: new object[] { handlerNum });

	/// <summary>
	/// Mirrors queryAmigoMates for the blocking list, with the same Int64 index and count.
	/// </summary>
	public static void hsp_amigo_queryAmigoBlockingMembers(long index, long count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryAmigoBlockingMembers), args: new object[] { index, count, handlerNum });

	public static void hsp_amigo_queryRelations(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryRelations), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// Mixes types in one array: socialPointType is boxed as Int32, while memberNo and socialPoint
	/// are boxed as Int64. Their order must match the callee, so socialPoint 500 for memberNo 12
	/// gives {socialPointType, 12L, 500L, handlerNum}.
	/// </summary>
	public static void hsp_amigo_requestSetSocialPoint(int socialPointType, long memberNo, long socialPoint, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_requestSetSocialPoint), args: new object[] { socialPointType, memberNo, socialPoint, handlerNum });

	public static void hsp_amigo_querySocialPoint(long memberNo, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_querySocialPoint), args: new object[] { memberNo, handlerNum });

	/// <summary>
	/// memberNo (long) then extraData (string) then handlerNum; the string is passed as given.
	/// </summary>
	public static void hsp_amigo_requestSetExtraData(long memberNo, string extraData, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_requestSetExtraData), args: new object[] { memberNo, extraData, handlerNum });

	public static void hsp_amigo_queryExtraData(long memberNo, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryExtraData), args: new object[] { memberNo, handlerNum });

	/// <summary>
	/// Same layout as queryRelations; only the looked-up name differs.
	/// </summary>
	public static void hsp_amigo_queryRelationsAll(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryRelationsAll), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_requestSetFollowers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_requestSetFollowers), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_dismissFollowers(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_dismissFollowers), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// followingType plays the role that proposedType plays in the proposed-mates count query.
	/// </summary>
	public static void hsp_amigo_queryFollowingCount(int followingType, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryFollowingCount), args: new object[] { followingType, handlerNum });

	/// <summary>
	/// followingType, then long index and count, then handlerNum, four positional values in all.
	/// </summary>
	public static void hsp_amigo_queryFollowingList(int followingType, long index, long count, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryFollowingList), args: new object[] { followingType, index, count, handlerNum });

	/// <summary>
	/// Only handlerNum is passed; no member list or type is involved.
	/// </summary>
	public static void hsp_amigo_queryMatesLimitCount(int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_queryMatesLimitCount), args: new object[] { handlerNum });

	public static void hsp_amigo_blockProposalMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_blockProposalMates), args: new object[] { memberNos, handlerNum });

	public static void hsp_amigo_cancelBlockMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_cancelBlockMates), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// Shares the long[]-plus-handlerNum layout used by every Amigo member action.
	/// </summary>
	public static void hsp_amigo_requestAutoAddMates(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_amigo_requestAutoAddMates), args: new object[] { memberNos, handlerNum });

    // UI Implement
	public static bool hsp_uiLauncher_launch(int uiUriNum) => _activityClass.CallStatic<bool>(nameof(hsp_uiLauncher_launch), uiUriNum);

	/// <summary>
	/// No argument; the view comes back as an int rather than an object.
	/// </summary>
	public static int hsp_uiLauncher_getCurrentView() => _activityClass.CallStatic<int>(nameof(hsp_uiLauncher_getCurrentView));

	/// <summary>
	/// The only void method here with neither arguments nor handlerNum, so nothing reports back
	/// through this call.
	/// </summary>
	public static void hsp_uiLauncher_closeAllView() => _activityClass.CallStatic(nameof(hsp_uiLauncher_closeAllView));

	public static bool hsp_uiLauncher_isShow() => _activityClass.CallStatic<bool>(nameof(hsp_uiLauncher_isShow));

	public static string hsp_uiUri_toString(int uiUriNum) => _activityClass.CallStatic<string>(nameof(hsp_uiUri_toString), uiUriNum);

	public static string hsp_uiUri_getAction(int uiUriNum) => _activityClass.CallStatic<string>(nameof(hsp_uiUri_getAction), uiUriNum);

	/// <summary>
	/// Uses the params form with two values, so the callee receives uiUriNum then key, the same as
	/// writing the two-element array out explicitly.
	/// </summary>
	public static bool hsp_uiUri_containsParameter(int uiUriNum, string key) => _activityClass.CallStatic<bool>(nameof(hsp_uiUri_containsParameter), uiUriNum, key);

	public static string hsp_uiUri_getParameter(int uiUriNum, string key) => _activityClass.CallStatic<string>(nameof(hsp_uiUri_getParameter), uiUriNum, key);

	/// <summary>
	/// Three positional values: uiUriNum, key and val. Swapping key and val compiles, since both
	/// are strings.
	/// </summary>
	public static void hsp_uiUri_setParameter(int uiUriNum, string key, string val) => _activityClass.CallStatic(nameof(hsp_uiUri_setParameter), args: new object[] { uiUriNum, key, val });

	/// <summary>
	/// Maps an action string to an int, the same kind of value that launch and the uiUri methods
	/// take as uiUriNum.
	/// </summary>
	public static int hsp_uiFactory_getUiUri(string action) => _activityClass.CallStatic<int>(nameof(hsp_uiFactory_getUiUri), action);

	/// <summary>
	/// The bool force is boxed as Boolean and sent ahead of handlerNum.
	/// </summary>
	public static void hsp_facebook_login(bool force, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_login), args: new object[] { force, handlerNum });

	public static void hsp_facebook_logout(int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_logout), args: new object[] { handlerNum });

	public static void hsp_facebook_verifyAuthentication(int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_verifyAuthentication), args: new object[] { handlerNum });

	/// <summary>
	/// All eight values go into one args array in declaration order, doAuthentication at position 0
	/// and handlerNum at position 7. The six strings are positional, so any reordering here has to
	/// be matched by the callee.
	/// </summary>
	public static void hsp_facebook_feed(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_feed), args: new object[] { doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum });

	public static void hsp_facebook_uploadScreenShot(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_uploadScreenShot), args: new object[] { doAuthentication, message, handlerNum });

	public static void hsp_facebook_uploadImagePath(bool doAuthentication, string message, string imagePath, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_uploadImagePath), args: new object[] { doAuthentication, message, imagePath, handlerNum });

	/// <summary>
	/// Same eight-argument layout as feed; only the looked-up name differs.
	/// </summary>
	public static void hsp_facebook_feedByUI(bool doAuthentication, string message, string imageURL, string name, string link, string captionLink, string descriptionLink, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_feedByUI), args: new object[] { doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, handlerNum });

	public static void hsp_facebook_uploadScreenShotByUI(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_uploadScreenShotByUI), args: new object[] { doAuthentication, message, handlerNum });

	/// <summary>
	/// Matches uploadImagePath argument for argument, under the ByUI name.
	/// </summary>
	public static void hsp_facebook_uploadImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_uploadImagePathByUI), args: new object[] { doAuthentication, message, imagePath, handlerNum });

	public static void hsp_facebook_requestUserName(string idCode, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_requestUserName), args: new object[] { idCode, handlerNum });

	/// <summary>
	/// The string[] of IDs is kept whole by the explicit array, as in the social lookup.
	/// </summary>
	public static void hsp_facebook_queryHSPMemberNos(string[] fbIDs, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_queryHSPMemberNos), args: new object[] { fbIDs, handlerNum });

	/// <summary>
	/// The array stays one element, then message and handlerNum, three arguments in total.
	/// </summary>
	public static void hsp_facebook_sendAppRequest(string[] fbIDs, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_facebook_sendAppRequest), args: new object[] { fbIDs, message, handlerNum });

	/// <summary>
	/// No argument; an int comes back, the same kind of value the oAuth20 getters take.
	/// </summary>
	public static int hsp_facebook_getOAuthInfo() => _activityClass.CallStatic<int>(nameof(hsp_facebook_getOAuthInfo));

	public static string hsp_facebookProfile_toString(int facebookProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_facebookProfile_toString), facebookProfileNum);

	public static string hsp_facebookProfile_getFacebookId(int facebookProfileNum) => _activityClass.CallStatic<string>(nameof(hsp_facebookProfile_getFacebookId), facebookProfileNum);

	/// <summary>
	/// Read back as long, matching the other member-number getters.
	/// </summary>
	public static long hsp_facebookProfile_getMemberNo(int facebookProfileNum) => _activityClass.CallStatic<long>(nameof(hsp_facebookProfile_getMemberNo), facebookProfileNum);

	public static bool hsp_facebookProfile_isMyFriend(int facebookProfileNum) => _activityClass.CallStatic<bool>(nameof(hsp_facebookProfile_isMyFriend), facebookProfileNum);

	/// <summary>
	/// Same bool-then-handlerNum layout as the Facebook login.
	/// </summary>
	public static void hsp_twitter_login(bool force, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_login), args: new object[] { force, handlerNum });

	public static void hsp_twitter_logout(int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_logout), args: new object[] { handlerNum });

	public static void hsp_twitter_verifyAuthentication(int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_verifyAuthentication), args: new object[] { handlerNum });

	public static void hsp_twitter_feed(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feed), args: new object[] { doAuthentication, message, handlerNum });

	public static void hsp_twitter_feedScreenShot(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feedScreenShot), args: new object[] { doAuthentication, message, handlerNum });

	/// <summary>
	/// Three positional values before handlerNum; imagePath comes last among the strings.
	/// </summary>
	public static void hsp_twitter_feedImagePath(bool doAuthentication, string message, string imagePath, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feedImagePath), args: new object[] { doAuthentication, message, imagePath, handlerNum });

	public static void hsp_twitter_feedByUI(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feedByUI), args: new object[] { doAuthentication, message, handlerNum });

	public static void hsp_twitter_feedScreenShotByUI(bool doAuthentication, string message, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feedScreenShotByUI), args: new object[] { doAuthentication, message, handlerNum });

	public static void hsp_twitter_feedImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_feedImagePathByUI), args: new object[] { doAuthentication, message, imagePath, handlerNum });

	public static void hsp_twitter_requestUserName(string idCode, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_requestUserName), args: new object[] { idCode, handlerNum });

	public static void hsp_twitter_requestFriendList(string idCode, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_requestFriendList), args: new object[] { idCode, handlerNum });

	/// <summary>
	/// Unlike the string idCode of the two calls above, this takes a long[] of codes, passed whole
	/// as one element.
	/// </summary>
	public static void hsp_twitter_requestFriendInfos(long[] idCodes, int handlerNum) => _activityClass.CallStatic(nameof(hsp_twitter_requestFriendInfos), args: new object[] { idCodes, handlerNum });

	/// <summary>
	/// Kakao and Band lookups mirror the social pair: IDs in as string[], member numbers in as
	/// long[], each kept whole.
	/// </summary>
	public static void hsp_kakao_queryHSPMemberNos(string[] kakaoIds, int handlerNum) => _activityClass.CallStatic(nameof(hsp_kakao_queryHSPMemberNos), args: new object[] { kakaoIds, handlerNum });

	public static void hsp_kakao_queryKakaoIds(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_kakao_queryKakaoIds), args: new object[] { memberNos, handlerNum });

	public static void hsp_band_queryHSPMemberNos(string[] bandIds, int handlerNum) => _activityClass.CallStatic(nameof(hsp_band_queryHSPMemberNos), args: new object[] { bandIds, handlerNum });

	public static void hsp_band_queryBandIds(long[] memberNos, int handlerNum) => _activityClass.CallStatic(nameof(hsp_band_queryBandIds), args: new object[] { memberNos, handlerNum });

	/// <summary>
	/// toolBarPlace is an int passed ahead of handlerNum; show and hide share this layout.
	/// </summary>
	public static void hsp_jiuhao_showToolBar(int toolBarPlace, int handlerNum) => _activityClass.CallStatic(nameof(hsp_jiuhao_showToolBar), args: new object[] { toolBarPlace, handlerNum });

	public static void hsp_jiuhao_hideToolBar(int toolBarPlace, int handlerNum) => _activityClass.CallStatic(nameof(hsp_jiuhao_hideToolBar), args: new object[] { toolBarPlace, handlerNum });

	/// <summary>
	/// Passes only handlerNum, as do the other Jiuhao enter calls.
	/// </summary>
	public static void hsp_jiuhao_enterPlatform(int handlerNum) => _activityClass.CallStatic(nameof(hsp_jiuhao_enterPlatform), args: new object[] { handlerNum });

	public static void hsp_jiuhao_enterBBS(int handlerNum) => _activityClass.CallStatic(nameof(hsp_jiuhao_enterBBS), args: new object[] { handlerNum });

	public static void hsp_jiuhao_enterUserFeedback(int handlerNum) => _activityClass.CallStatic(nameof(hsp_jiuhao_enterUserFeedback), args: new object[] { handlerNum });

	/// <summary>
	/// Every oAuth20 getter takes oAuth20Num as its sole argument and returns what the callee
	/// yields for it.
	/// </summary>
	public static string hsp_oAuth20_getServiceProvider(int oAuth20Num) => _activityClass.CallStatic<string>(nameof(hsp_oAuth20_getServiceProvider), oAuth20Num);

	public static string hsp_oAuth20_getConsumerKey(int oAuth20Num) => _activityClass.CallStatic<string>(nameof(hsp_oAuth20_getConsumerKey), oAuth20Num);

	public static string hsp_oAuth20_getConsumerSecret(int oAuth20Num) => _activityClass.CallStatic<string>(nameof(hsp_oAuth20_getConsumerSecret), oAuth20Num);

	/// <summary>
	/// Returns a bool from the callee; it is not derived from getAccessToken.
	/// </summary>
	public static bool hsp_oAuth20_hasAccessToken(int oAuth20Num) => _activityClass.CallStatic<bool>(nameof(hsp_oAuth20_hasAccessToken), oAuth20Num);

	public static string hsp_oAuth20_getAccessToken(int oAuth20Num) => _activityClass.CallStatic<string>(nameof(hsp_oAuth20_getAccessToken), oAuth20Num);

    // web
	public static bool hsp_webClient_isSupportedURI(string url) => _activityClass.CallStatic<bool>(nameof(hsp_webClient_isSupportedURI), url);

	/// <summary>
	/// url then handlerNum; the support check above is a separate call that process does not make.
	/// </summary>
	public static void hsp_webClient_process(string url, int handlerNum) => _activityClass.CallStatic(nameof(hsp_webClient_process), args: new object[] { url, handlerNum });

	// Utility Service Implement
	public static string hsp_util_getHSPVersion() => _activityClass.CallStatic<string>(nameof(hsp_util_getHSPVersion));

	/// <summary>
	/// Returns nothing; only handlerNum is forwarded.
	/// </summary>
	public static void hsp_util_checkCrackedDevice(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_checkCrackedDevice), args: new object[] { handlerNum });

	public static void hsp_util_checkCheating(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_checkCheating), args: new object[] { handlerNum });

	/// <summary>
	/// Argument-free string read, like the version and carrier getters.
	/// </summary>
	public static string hsp_util_getUniqueDeviceID() => _activityClass.CallStatic<string>(nameof(hsp_util_getUniqueDeviceID));

	public static string hsp_util_getCountryCode() => _activityClass.CallStatic<string>(nameof(hsp_util_getCountryCode));

	public static string hsp_util_getCarrierName() => _activityClass.CallStatic<string>(nameof(hsp_util_getCarrierName));

	public static string hsp_util_getCarrierCode() => _activityClass.CallStatic<string>(nameof(hsp_util_getCarrierCode));

	public static void hsp_util_alertViewWithAgeRequirement(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_alertViewWithAgeRequirement), args: new object[] { handlerNum });

	/// <summary>
	/// Forwards only handlerNum, like the alert views beside it.
	/// </summary>
	public static void hsp_util_jogaWebView(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_jogaWebView), args: new object[] { handlerNum });

	public static void hsp_util_alertViewWithToastTerms(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_alertViewWithToastTerms), args: new object[] { handlerNum });

	/// <summary>
	/// Only handlerNum is forwarded; no filter or range is passed.
	/// </summary>
	public static void hsp_util_queryAddressBookInfos(int handlerNum) => _activityClass.CallStatic(nameof(hsp_util_queryAddressBookInfos), args: new object[] { handlerNum });

    // memberDataStorage
	public static void hsp_memberDataStorage_loadMemberData(string[] keys, int handlerNum) => _activityClass.CallStatic(nameof(hsp_memberDataStorage_loadMemberData), args: new object[] { keys, handlerNum });
}
