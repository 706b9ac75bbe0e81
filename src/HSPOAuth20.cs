using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// OAuth 2.0 information of a signed-in account
/// </summary>
public class HSPOAuth20 : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int oAuth20Num = 0;

    public HSPOAuth20(int oAuth20Num)
    {
        this.oAuth20Num = oAuth20Num;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.oAuth20Num);
    }

    /// <summary>
    /// The service provider of the account (e.g. FACEBOOK).
    /// </summary>
    public string GetServiceProvider()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_oAuth20_getServiceProvider(this.oAuth20Num));
    }

    /// <summary>
    /// The consumer key of the application.
    /// </summary>
    public string GetConsumerKey()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_oAuth20_getConsumerKey(this.oAuth20Num));
    }

    /// <summary>
    /// The consumer secret of the application.
    /// </summary>
    public string GetConsumerSecret()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_oAuth20_getConsumerSecret(this.oAuth20Num));
    }

    /// <summary>
    /// Whether the account has an access token.
    /// </summary>
    public bool HasAccessToken()
    {
        return HSPUnityPluginController.hsp_oAuth20_hasAccessToken(this.oAuth20Num);
    }

    /// <summary>
    /// The access token of the login.
    /// </summary>
    public string GetAccessToken()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_oAuth20_getAccessToken(this.oAuth20Num));
    }
}
