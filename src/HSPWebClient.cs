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
}
