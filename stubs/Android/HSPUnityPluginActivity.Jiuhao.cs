// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Jiuhao, whose toolbar and screens
// belong to a host program; each call succeeds and shows nothing.
namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        public static void hsp_jiuhao_showToolBar(int toolBarPlace, int handlerNum) { Send("hsp_jiuhao_showToolBar_onHSPResultReceive", handlerNum, Success()); }
        public static void hsp_jiuhao_hideToolBar(int toolBarPlace, int handlerNum) { Send("hsp_jiuhao_hideToolBar_onHSPResultReceive", handlerNum, Success()); }
        public static void hsp_jiuhao_enterPlatform(int handlerNum) { Send("hsp_jiuhao_enterPlatform_onHSPResultReceive", handlerNum, Success()); }
        public static void hsp_jiuhao_enterBBS(int handlerNum) { Send("hsp_jiuhao_enterBBS_onHSPResultReceive", handlerNum, Success()); }
        public static void hsp_jiuhao_enterUserFeedback(int handlerNum) { Send("hsp_jiuhao_enterUserFeedback_onHSPResultReceive", handlerNum, Success()); }
    }
}
