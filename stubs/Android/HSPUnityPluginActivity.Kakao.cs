// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Kakao, a sign-in service; each Kakao id
// asked about maps to a member number and back (see SignInNetwork in HSPUnityPluginActivity.Facebook.cs).
namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly SignInNetwork kakao = new SignInNetwork("kakao");

        public static void hsp_kakao_queryHSPMemberNos(string[] kakaoIds, int handlerNum)
        {
            kakao.SendMemberNos("hsp_kakao_queryHSPMemberNos_onHSPMemberNosReceive", kakaoIds, handlerNum);
        }

        public static void hsp_kakao_queryKakaoIds(long[] memberNos, int handlerNum)
        {
            kakao.SendIds("hsp_kakao_queryKakaoIds_onKakaoIDsReceive", memberNos, handlerNum);
        }
    }
}
