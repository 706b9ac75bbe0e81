/*
 * Checks the plugin's achievement calls: reporting, loading the list, the achieved summary, and
 * the refusals for an empty id and for a signed-out member. Each test signs in with Sdk.Start and
 * reads each Answer that Sdk.Callback hands back right after the call, so the checks count on the
 * callback having already run. Each id carries a new Guid, so achievements reported by other tests
 * cannot match it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace HSP.Tests
{
    public class AchievementTests
    {
        static Answer Report(string id)
        {
            HSPAchievement.ReportAchievement(id, Sdk.Callback<HSPAchievement.HSPReportAchievementCB>(out Answer report));
            return report;
        }

        static Answer Load(long memberNo)
        {
            HSPAchievement.LoadAchievements(HSPCore.GetInstance().GetGameNo(), memberNo, Sdk.Callback<HSPAchievement.HSPLoadAchievementsCB>(out Answer load));
            return load;
        }

        [Fact]
        public void ReportedAchievementsLoadAsAchievedWithTheirTotals()
        {
            HSPCore core = Sdk.Start();
            string first = "WIN-" + Guid.NewGuid(), second = "LEVEL-" + Guid.NewGuid();
            Assert.True(Report(first).Result.IsSuccess());
            Assert.True(Report(second).Result.IsSuccess());

            Answer load = Load(0);
            List<HSPAchievement> achievements = load.Arg<List<HSPAchievement>>(0);
            HSPAchievement reported = achievements.Single(a => a.GetAchievementID() == first);
            Assert.True(load.Result.IsSuccess());
            Assert.Contains(achievements, a => a.GetAchievementID() == second);
            Assert.True(reported.IsAchieved());
            // Args 1 to 4 must be two pairs of (score sum, count), both taken over the whole
            // loaded list, not only the two reported here.
            Assert.Equal(new object[] { achievements.Sum(a => a.GetScore()), achievements.Count, achievements.Sum(a => a.GetScore()), achievements.Count },
                load.Args.Skip(1).Take(4));
            Assert.StartsWith("http://localhost/", reported.GetAchievedIconURL());

            HSPAchievement.LoadAchievedInfo(core.GetGameNo(), core.GetMemberNo(), Sdk.Callback<HSPAchievement.HSPLoadAchievedInfoCB>(out Answer info));
            // LoadAchievedInfo's first two args must equal the second pair from the load.
            Assert.Equal(new object[] { load.Args[3], load.Args[4] }, info.Args.Take(2));
        }

        [Fact]
        public void AnEmptyOrRepeatedIdAddsNothingAndASignedOutMemberIsRefused()
        {
            HSPCore core = Sdk.Start();
            string id = "ONCE-" + Guid.NewGuid();
            Report(id);
            // The count is taken after the first report, so repeating that id below must leave it
            // unchanged; Load(0) and Load with the member's own number must give the same size.
            int count = Load(0).Arg<List<HSPAchievement>>(0).Count;

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, Report("").Result.GetCode());
            Assert.True(Report(id).Result.IsSuccess());
            Assert.Equal(count, Load(core.GetMemberNo()).Arg<List<HSPAchievement>>(0).Count);
            // The next member number has reported nothing and loads an empty list.
            Assert.Empty(Load(core.GetMemberNo() + 1).Arg<List<HSPAchievement>>(0));

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, Report("LATE").Result.GetCode());
            Answer load = Load(0);
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, load.Result.GetCode());
            Assert.Empty(load.Arg<List<HSPAchievement>>(0));
        }
    }
}
