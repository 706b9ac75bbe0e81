using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the Japan coin use history
/// </summary>
public class HSPUseCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinUseHistoryNum = 0;

    public HSPUseCoinHistory(int coinUseHistoryNum)
    {
        this.coinUseHistoryNum = coinUseHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinUseHistoryNum);
    }
}
