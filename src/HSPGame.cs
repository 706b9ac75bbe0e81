using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// A game of the game catalogue
/// </summary>
public class HSPGame : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int gameNum = 0;

    /// <summary>
    /// Load games callback interface
    /// </summary>
    public interface HSPLoadGamesCB
    {
        void OnGamesLoad(List<HSPGame> games, HSPResult result);
    }

    public HSPGame(int gameNum)
    {
        this.gameNum = gameNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.gameNum);
    }
}
