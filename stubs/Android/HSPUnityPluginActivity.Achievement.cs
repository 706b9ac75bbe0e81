// Stand-in for the Java side (see HSPUnityPluginActivity.cs): achievements. Keeps the ids each
// member reported and answers them as achieved. It knows nothing of an achievement but its id, so
// each one counts one point and its title and detail are its id.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        const int AchievementScore = 1;

        /// <summary>The achievement ids each member reported, in the order first reported.</summary>
        static readonly Dictionary<long, List<string>> achievementIds = new Dictionary<long, List<string>>();

        class AchievementItem
        {
            public string Id;
        }

        /// <summary>The ids that member (0: the signed-in member) reported; none while signed out.</summary>
        static List<string> AchievementIdsOf(long member)
        {
            List<string> ids;
            if (!IsSignedIn())
            {
                return new List<string>();
            }
            member = member == 0 ? memberNo : member;
            if (!achievementIds.TryGetValue(member, out ids))
            {
                achievementIds[member] = ids = new List<string>();
            }
            return ids;
        }

        static string AchievementIconURL(int achievementNum, string icon)
        {
            AchievementItem item = Get<AchievementItem>(achievementNum);
            return item == null ? null : ConfigurationUrlOf(string.Format("achievement/{0}/{1}.png", Uri.EscapeDataString(item.Id), icon));
        }

        public static void hsp_achievement_reportAchievement(string achievementID, int handlerNum)
        {
            List<string> ids = AchievementIdsOf(0);
            bool empty = string.IsNullOrEmpty(achievementID);
            if (IsSignedIn() && !empty && !ids.Contains(achievementID))
            {
                ids.Add(achievementID);
            }
            Send("hsp_achievement_reportAchievement_onAchievementReport", handlerNum,
                IsSignedIn() && empty ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Empty achievement id") : SignedInResult());
        }

        public static void hsp_achievement_loadAchievements(int gameNo, long memberNo, int handlerNum)
        {
            List<string> ids = AchievementIdsOf(memberNo);
            List<int> nums = ids.Select(id => Issue(new AchievementItem { Id = id })).ToList();
            int score = ids.Count * AchievementScore;
            Send("hsp_achievement_loadAchievements_onAchievementsLoad", handlerNum, nums.Count, nums,
                score, ids.Count, score, ids.Count, SignedInResult());
        }

        public static void hsp_achievement_loadAchievedInfo(int gameNo, long memberNo, int handlerNum)
        {
            List<string> ids = AchievementIdsOf(memberNo);
            Send("hsp_achievement_loadAchievedInfo_onAchievedInfoLoad", handlerNum, ids.Count * AchievementScore, ids.Count, SignedInResult());
        }

        public static string hsp_achievement_toString(int achievementNum)
        {
            AchievementItem item = Get<AchievementItem>(achievementNum);
            return item == null ? null : string.Format("Achievement {0}, score {1}, achieved", item.Id, AchievementScore);
        }

        public static string hsp_achievement_getAchievementID(int achievementNum) { return Get<AchievementItem>(achievementNum)?.Id; }
        public static string hsp_achievement_getTitle(int achievementNum) { return Get<AchievementItem>(achievementNum)?.Id; }
        public static string hsp_achievement_getDetail(int achievementNum) { return Get<AchievementItem>(achievementNum)?.Id; }
        public static int hsp_achievement_getScore(int achievementNum) { return Get<AchievementItem>(achievementNum) == null ? 0 : AchievementScore; }
        public static string hsp_achievement_getAchievedIconURL(int achievementNum) { return AchievementIconURL(achievementNum, "achieved"); }
        public static string hsp_achievement_getUnachievedIconURL(int achievementNum) { return AchievementIconURL(achievementNum, "unachieved"); }
        public static bool hsp_achievement_isAchieved(int achievementNum) { return Get<AchievementItem>(achievementNum) != null; }
    }
}
