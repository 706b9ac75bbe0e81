// Stand-in for the Java side (see HSPUnityPluginActivity.cs): game play logs. A log for each game
// number asked for; the game the member signed in to (ProfilePlayedGame) was played first and last
// at that member's first and last sign-in, any other game has no dates.
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        class GameLogItem
        {
            public int GameNo;
            public string FirstPlayedDate;
            public string LastPlayedDate;
        }

        public static void hsp_gameLog_loadGameLogs(int[] gameNos, long memberNo, int handlerNum)
        {
            List<string> dates = signIns.Where(s => s.Key == memberNo)
                .Select(s => NativeDate(s.Value)).ToList();
            int played = ProfilePlayedGame(memberNo);
            List<int> nums = IsSignedIn() ? gameNos.Select(no => Issue(new GameLogItem
                { GameNo = no, FirstPlayedDate = no == played ? dates.FirstOrDefault() : null,
                    LastPlayedDate = no == played ? dates.LastOrDefault() : null })).ToList() : new List<int>();
            Send("hsp_gameLog_loadGameLogs_onGameLogsLoad", handlerNum, nums.Count, nums, SignedInResult());
        }

        public static string hsp_gameLog_toString(int gameLogNum)
        {
            GameLogItem log = Get<GameLogItem>(gameLogNum);
            return log == null ? null : string.Format("Game {0} played {1} to {2}", log.GameNo, log.FirstPlayedDate, log.LastPlayedDate);
        }

        public static int hsp_gameLog_getGameNo(int gameLogNum) { return Get<GameLogItem>(gameLogNum)?.GameNo ?? 0; }
        public static string hsp_gameLog_getFirstPlayedDate(int gameLogNum) { return Get<GameLogItem>(gameLogNum)?.FirstPlayedDate; }
        public static string hsp_gameLog_getLastPlayedDate(int gameLogNum) { return Get<GameLogItem>(gameLogNum)?.LastPlayedDate; }
    }
}
