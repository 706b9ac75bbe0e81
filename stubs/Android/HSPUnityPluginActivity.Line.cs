// Stand-in for the Java side (see HSPUnityPluginActivity.cs): LINE. The LINE app is a host program,
// so here it counts as installed and authorized, its launches succeed and show nothing, and each
// LINE friend or mid asked about maps to a member number and back (see SignInNetwork in
// HSPUnityPluginActivity.Facebook.cs).
using System.IO;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly SignInNetwork line = new SignInNetwork("line");

        public static bool hsp_line_isInstalled() { return true; }
        public static bool hsp_line_canAuthorize() { return true; }
        public static bool hsp_line_isAccountAuthorized() { return true; }
        public static void hsp_line_launchLine() { }
        public static void hsp_line_launchLineShop(string packageId) { }
        public static bool hsp_line_sendTextMessage(string text) { return !string.IsNullOrEmpty(text); }
        /// <summary>The argument is the image file's path.</summary>
        public static bool hsp_line_sendImageMessage(string text) { return File.Exists(text); }

        public static void hsp_line_sendAppLinkMessageWithMid(string[] receiverMids, string text, string previewUrl,
            string subText, string altText, string linkText, string iLinkUri, string aLinkUri, int handlerNum)
        {
            Send("hsp_line_sendAppLinkMessageWithMid_onMessageSend", handlerNum, line.IdsResult(receiverMids, true));
        }

        public static void hsp_line_sendAppLinkMessageWithMemberNo(long[] receiverMemberNos, string text, string previewUrl,
            string subText, string altText, string linkText, string iLinkUri, string aLinkUri, int handlerNum)
        {
            int result = receiverMemberNos.Length > 0 ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "No receiver");
            Send("hsp_line_sendAppLinkMessageWithMemberNo_onMessageSend", handlerNum, result);
        }

        /// <summary>The friends at the positions asked, each built from its position; as many exist as are asked for.</summary>
        public static void hsp_line_queryLineFriends(int offset, int count, int handlerNum)
        {
            bool valid = offset >= 0 && count >= 0;
            int[] positions = valid ? Enumerable.Range(offset, count).ToArray() : new int[0];
            Send("hsp_line_queryLineFriends_onFriendsReceive", handlerNum, positions.Length, positions.Select(LineFriend),
                valid ? offset + count : 0, valid ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Negative offset or count"));
        }

        /// <summary>A friend's fields in the order of HSPLineProfile's constructor.</summary>
        static object[] LineFriend(int position)
        {
            string mid = "friend" + position;
            return new object[] { "LINE friend " + position, mid, line.Url(mid, "thumbnail.png"), line.Url(mid, "photo.png"), line.MemberNoOf(mid) };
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
            int result = string.IsNullOrEmpty(packageId) ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "No package id") : Success();
            Send("hsp_line_requestMissionSticker_onMissionStickerRequest", handlerNum, result);
        }
    }
}
