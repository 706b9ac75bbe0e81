// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the result page of a result (the
// result objects and their getters are in HSPUnityPluginActivity.cs).
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>Answers the page URL for the result's code; an unknown result gets no URL and a failure.</summary>
        public static void hsp_result_requestResultPageURL(int resultNum, int handlerNum)
        {
            Result result = Get<Result>(resultNum);
            if (result == null)
            {
                Send("hsp_result_requestResultPageURL_onResultPageURLReceive", handlerNum, null,
                    Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Unknown result"));
                return;
            }
            Send("hsp_result_requestResultPageURL_onResultPageURLReceive", handlerNum,
                ConfigurationUrlOf("result?code=" + result.Code), Success());
        }
    }
}
