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
}
