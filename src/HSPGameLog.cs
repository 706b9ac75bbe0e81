using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// A member's play log of one game
/// </summary>
public class HSPGameLog : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int gameLogNum = 0;

    /// <summary>
    /// Load game logs callback interface
    /// </summary>
    public interface HSPLoadGameLogsCB
    {
        void OnGameLogsLoad(List<HSPGameLog> gameLogs, HSPResult result);
    }

    public HSPGameLog(int gameLogNum)
    {
        this.gameLogNum = gameLogNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.gameLogNum);
    }
}
