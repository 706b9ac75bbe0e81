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

    /// <summary>
    /// Load game logs: the member's play log of each game
    /// </summary>
    /// <param name="gameNos">[IN] Game nos</param>
    /// <param name="memberNo">[IN] Member no</param>
    /// <param name="callback">[IN] Load game logs callback</param>
    public static void LoadGameLogs(List<int> gameNos, long memberNo, HSPLoadGameLogsCB callback)
    {
        HSPLog.Debug(string.Format("Load game logs. Member no : [{0}]", memberNo));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_gameLog_loadGameLogs(gameNos.ToArray(), memberNo, callbackNum);
    }

    /// <summary>
    /// To print game log info
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_gameLog_toString(this.gameLogNum));
    }

    /// <summary>
    /// Acquires the game no
    /// </summary>
    public int GetGameNo()
    {
        return HSPUnityPluginController.hsp_gameLog_getGameNo(this.gameLogNum);
    }

    /// <summary>
    /// Acquires the date the game was first played (yyyyMMddHHmmss)
    /// </summary>
    public String GetFirstPlayedDate()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_gameLog_getFirstPlayedDate(this.gameLogNum));
    }

    /// <summary>
    /// Acquires the date the game was last played (yyyyMMddHHmmss)
    /// </summary>
    public String GetLastPlayedDate()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_gameLog_getLastPlayedDate(this.gameLogNum));
    }
}
