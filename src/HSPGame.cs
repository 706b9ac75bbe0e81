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

    /// <summary>
    /// Load games: a page of the game catalogue
    /// </summary>
    /// <param name="index">[IN] Index of the first game of the page</param>
    /// <param name="count">[IN] Number of games in the page</param>
    /// <param name="callback">[IN] Load games callback</param>
    public static void LoadGames(int index, int count, HSPLoadGamesCB callback)
    {
        HSPLog.Debug(string.Format("Load games. Index : [{0}], Count : [{1}]", index, count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_game_loadGames(index, count, callbackNum);
    }

    /// <summary>
    /// Load games: the games of those game nos
    /// </summary>
    /// <param name="gameNos">[IN] Game nos</param>
    /// <param name="callback">[IN] Load games callback</param>
    public static void LoadGames(List<int> gameNos, HSPLoadGamesCB callback)
    {
        HSPLog.Debug(string.Format("Load games. Game no count : [{0}]", gameNos.Count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_game_loadGames2(gameNos.ToArray(), callbackNum);
    }

    /// <summary>
    /// To print game info
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_toString(this.gameNum));
    }

    /// <summary>
    /// Acquires the game no
    /// </summary>
    public int GetGameNo()
    {
        return HSPUnityPluginController.hsp_game_getGameNo(this.gameNum);
    }

    /// <summary>
    /// Acquires the game id
    /// </summary>
    public String GetGameID()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getGameID(this.gameNum));
    }

    /// <summary>
    /// Acquires the game name
    /// </summary>
    public String GetGameName()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getGameName(this.gameNum));
    }

    /// <summary>
    /// Acquires the URL of the game icon
    /// </summary>
    public String GetGameIconURL()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getGameIconURL(this.gameNum));
    }

    /// <summary>
    /// Acquires the status code of the game
    /// </summary>
    public String GetStatusCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getStatusCode(this.gameNum));
    }

    /// <summary>
    /// Acquires the member no of the game admin
    /// </summary>
    public long GetAdminMemberNo()
    {
        return HSPUnityPluginController.hsp_game_getAdminMemberNo(this.gameNum);
    }

    /// <summary>
    /// Acquires the redirection URL
    /// </summary>
    public String GetRedirectionURL()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getRedirectionURL(this.gameNum));
    }

    /// <summary>
    /// Acquires the bundle id
    /// </summary>
    public String GetBundleID()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getBundleID(this.gameNum));
    }

    /// <summary>
    /// Acquires the custom URL
    /// </summary>
    public String GetCustomURL()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_game_getCustomURL(this.gameNum));
    }

    /// <summary>
    /// Acquires whether the game is supported on this device
    /// </summary>
    public bool IsSupported()
    {
        return HSPUnityPluginController.hsp_game_isSupported(this.gameNum);
    }

    /// <summary>
    /// Acquires whether the game is installed
    /// </summary>
    public bool IsInstalled()
    {
        return HSPUnityPluginController.hsp_game_isInstalled(this.gameNum);
    }

    /// <summary>
    /// Launches the game app
    /// </summary>
    /// <param name="requesterURI">[IN] URI of the requester</param>
    /// <returns>Whether the launch was started</returns>
    public bool LaunchApp(String requesterURI)
    {
        return HSPUnityPluginController.hsp_game_launchApp(this.gameNum, requesterURI);
    }

    /// <summary>
    /// Launches the store page of the game
    /// </summary>
    /// <param name="requesterURI">[IN] URI of the requester</param>
    /// <returns>Whether the launch was started</returns>
    public bool LaunchStore(String requesterURI)
    {
        return HSPUnityPluginController.hsp_game_launchStore(this.gameNum, requesterURI);
    }

    /// <summary>
    /// Launches the game app, or its store page when it is not installed
    /// </summary>
    /// <param name="requesterURI">[IN] URI of the requester</param>
    /// <returns>Whether the launch was started</returns>
    public bool LaunchAppOrStore(String requesterURI)
    {
        return HSPUnityPluginController.hsp_game_launchAppOrStore(this.gameNum, requesterURI);
    }
}
