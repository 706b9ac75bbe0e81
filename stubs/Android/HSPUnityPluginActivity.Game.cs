// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the game catalogue. The catalogue
// holds the game given to hsp_core_createInstance; a request by numbers answers a game for each
// number. Of another game it knows only the number; the running game is the one installed.
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        class GameItem
        {
            public int No;
            /// <summary>The id given to hsp_core_createInstance for that game, else null.</summary>
            public string Id;
        }

        /// <summary>Answers a game object for each of those numbers (none while signed out).</summary>
        static void GameAnswer(IEnumerable<int> gameNos, int handlerNum)
        {
            List<int> nums = IsSignedIn()
                ? gameNos.Select(no => Issue(new GameItem { No = no, Id = no == gameNo ? gameId : null })).ToList() : new List<int>();
            Send("hsp_game_loadGames_onGamesLoad", handlerNum, nums.Count, nums, SignedInResult());
        }

        /// <summary>The game's page under the launching address, or null for an unknown game.</summary>
        static string GameURL(int gameNum, string page)
        {
            GameItem game = Get<GameItem>(gameNum);
            return game == null ? null : ConfigurationUrlOf(string.Format("game/{0}/{1}", game.No, page));
        }

        /// <summary>The page of count games from index (0: the first) of the catalogue.</summary>
        public static void hsp_game_loadGames(int index, int count, int handlerNum)
        {
            GameAnswer(new[] { gameNo }.Skip(index).Take(count), handlerNum);
        }

        public static void hsp_game_loadGames(int[] gameNos, int handlerNum)
        {
            GameAnswer(gameNos, handlerNum);
        }

        public static string hsp_game_toString(int gameNum)
        {
            GameItem game = Get<GameItem>(gameNum);
            return game == null ? null : string.Format("Game {0} ({1})", game.No, game.Id);
        }

        public static int hsp_game_getGameNo(int gameNum) { return Get<GameItem>(gameNum)?.No ?? 0; }
        public static string hsp_game_getGameID(int gameNum) { return Get<GameItem>(gameNum)?.Id; }
        public static string hsp_game_getGameName(int gameNum) { return Get<GameItem>(gameNum)?.Id; }
        public static string hsp_game_getGameIconURL(int gameNum) { return GameURL(gameNum, "icon.png"); }
        public static string hsp_game_getStatusCode(int gameNum) { return null; }
        public static long hsp_game_getAdminMemberNo(int gameNum) { return 0; }
        public static string hsp_game_getRedirectionURL(int gameNum) { return GameURL(gameNum, string.Empty); }
        public static string hsp_game_getBundleID(int gameNum) { return null; }
        public static string hsp_game_getCustomURL(int gameNum) { return null; }
        public static bool hsp_game_isSupported(int gameNum) { return Get<GameItem>(gameNum) != null; }
        public static bool hsp_game_isInstalled(int gameNum) { return Get<GameItem>(gameNum)?.No == gameNo; }
        public static bool hsp_game_launchApp(int gameNum, string requesterURI) { return hsp_game_isInstalled(gameNum); }
        public static bool hsp_game_launchStore(int gameNum, string requesterURI) { return hsp_game_isSupported(gameNum); }
        public static bool hsp_game_launchAppOrStore(int gameNum, string requesterURI) { return hsp_game_isSupported(gameNum); }
    }
}
