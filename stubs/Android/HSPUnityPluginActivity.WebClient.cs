// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the web client. It handles web pages
// (http and https URIs); Process answers the URL it processed, with a failure for an empty URL or
// one it does not handle.
using System;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        public static bool hsp_webClient_isSupportedURI(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        public static void hsp_webClient_process(string url, int handlerNum)
        {
            Send("hsp_webClient_process_onResult", handlerNum, url,
                hsp_webClient_isSupportedURI(url) ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Not a web URL"));
        }
    }
}
