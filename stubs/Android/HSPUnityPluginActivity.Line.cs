// Stand-in for the Java side (see HSPUnityPluginActivity.cs): LINE. The LINE app is a host program,
// so here it counts as installed and authorized, its launches succeed and show nothing, and each
// LINE friend or mid asked about maps to a member number and back (see SignInNetwork in
// HSPUnityPluginActivity.Facebook.cs). The friends are only those given to LineAddFriend (none
// otherwise).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly SignInNetwork line = new SignInNetwork("line");
        /// <summary>The LINE friends: display name and mid.</summary>
        static readonly List<string[]> lineFriends = new List<string[]>();

        /// <summary>Puts a friend in the LINE user's friend list (for a test or a run; it starts empty).</summary>
        public static void LineAddFriend(string displayName, string mid)
        {
            lineFriends.Add(new[] { displayName, mid });
        }

        public static bool hsp_line_isInstalled() { return true; }
        public static bool hsp_line_canAuthorize() { return true; }
        public static bool hsp_line_isAccountAuthorized() { return true; }
        public static void hsp_line_launchLine() { }
        public static void hsp_line_launchLineShop(string packageId) { }
        public static bool hsp_line_sendTextMessage(string text) { return !string.IsNullOrEmpty(text); }
        /// <summary>The argument is the image file's path.</summary>
        public static bool hsp_line_sendImageMessage(string imagePath) { return File.Exists(imagePath); }

        public static void hsp_line_sendAppLinkMessageWithMid(string[] receiverMids, string text, string previewUrl,
            string subText, string altText, string linkText, string iLinkUri, string aLinkUri, int handlerNum)
        {
            Send("hsp_line_sendAppLinkMessageWithMid_onMessageSend", handlerNum, line.IdsResult(receiverMids, true));
        }

        public static void hsp_line_sendAppLinkMessageWithMemberNo(long[] receiverMemberNos, string text, string previewUrl,
            string subText, string altText, string linkText, string iLinkUri, string aLinkUri, int handlerNum)
        {
            Send("hsp_line_sendAppLinkMessageWithMemberNo_onMessageSend", handlerNum,
                receiverMemberNos.Length > 0 ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "No receiver"));
        }

        /// <summary>The page of the friends from offset on (count at most), then the number of all friends.</summary>
        public static void hsp_line_queryLineFriends(int offset, int count, int handlerNum)
        {
            bool valid = offset >= 0 && count >= 0;
            List<string[]> page = valid ? lineFriends.Skip(offset).Take(count).ToList() : new List<string[]>();
            Send("hsp_line_queryLineFriends_onFriendsReceive", handlerNum, page.Count, page.Select(LineFriend),
                valid ? lineFriends.Count : 0, valid ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Negative offset or count"));
        }

        /// <summary>A friend's fields in the order of HSPLineProfile's constructor.</summary>
        static object[] LineFriend(string[] friend)
        {
            string mid = friend[1];
            return new object[] { friend[0], mid, line.Url(mid, "thumbnail.png"), line.Url(mid, "photo.png"), line.MemberNoOf(mid) };
        }

        public static void hsp_line_queryMids(long[] memberNos, int handlerNum)
        {
            line.SendIds("hsp_line_queryMids_onMidsReceive", memberNos, handlerNum);
        }

        public static void hsp_line_registerLineTimelineActivity(long templateId, long[] objIds, string[] dynamicObjKey,
            string[] dynamicObjVal, string title, string text, string subText, string aTargetUrl, string iTargetUrl,
            string aMarketUrl, string iMarketUrl, string thumbnailUrl, int thumbnailWidth, int thumbnailHeight, int handlerNum)
        {
            Send("hsp_line_registerLineTimelineActivity_onLineTimelineActivityRegistered", handlerNum, Success());
        }

        public static void hsp_line_requestMissionSticker(string packageId, int handlerNum)
        {
            Send("hsp_line_requestMissionSticker_onMissionStickerRequest", handlerNum,
                string.IsNullOrEmpty(packageId) ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "No package id") : Success());
        }
    }
}
