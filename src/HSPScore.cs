using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// A score in a ranking
/// </summary>
public class HSPScore : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int scoreNum = 0;

    public HSPScore(int scoreNum)
    {
        this.scoreNum = scoreNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.scoreNum);
    }
}
