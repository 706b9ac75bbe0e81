using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// An entry of the Japan coin charge history
/// </summary>
public class HSPChargeCoinHistory : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int coinChargeHistoryNum = 0;

    public HSPChargeCoinHistory(int coinChargeHistoryNum)
    {
        this.coinChargeHistoryNum = coinChargeHistoryNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.coinChargeHistoryNum);
    }
}
