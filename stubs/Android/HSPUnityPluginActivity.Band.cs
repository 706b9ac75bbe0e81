// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Band, a sign-in service; each Band id
// asked about maps to a member number and back (see SignInNetwork in HSPUnityPluginActivity.Facebook.cs).
namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly SignInNetwork band = new SignInNetwork("band");

        public static void hsp_band_queryHSPMemberNos(string[] bandIds, int handlerNum)
        {
            band.SendMemberNos("hsp_band_queryHSPMemberNos_onHSPMemberNosReceive", bandIds, handlerNum);
        }

        public static void hsp_band_queryBandIds(long[] memberNos, int handlerNum)
        {
            band.SendIds("hsp_band_queryBandIds_onBandIDsReceive", memberNos, handlerNum);
        }
    }
}
