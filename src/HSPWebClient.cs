using System;
using EVDANO.Hsp;

/// <summary>
/// Web client: handles the URLs of the SDK's web pages
/// </summary>
public class HSPWebClient
{
    /// <summary>
    /// Process callback interface
    /// </summary>
    public interface HSPWebClientCB
    {
        void OnResult(string webUrl, HSPResult result);
    }

    /// <summary>
    /// Whether the web client handles this URI
    /// </summary>
    public static bool IsSupportedURI(string url)
    {
        return HSPUnityPluginController.hsp_webClient_isSupportedURI(url);
    }

    /// <summary>
    /// Processes the URL; the processed URL and the result come through the callback
    /// </summary>
    public static void Process(string url, HSPWebClientCB callback)
    {
        HSPLog.Debug(string.Format("Process. URL : [{0}]", url));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_webClient_process(url, callbackNum);
    }
}
