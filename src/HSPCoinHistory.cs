using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the coin history
/// </summary>
public class HSPCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinHistoryNum = 0;

    public HSPCoinHistory(int coinHistoryNum)
    {
        this.coinHistoryNum = coinHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinHistoryNum);
    }
}
