/*
 * Reports scores to ranking factors and queries them back in several ways. NewRanking takes a
 * fresh factor from a static counter, so scores from other tests never mix in. It reports each
 * given score as a new member through Sdk.NewMember and then loads the ranking. Afterwards, the
 * signed-in member is the one who reported the last score. Scope queries give the caller's own
 * score as argument 0 and the list as argument 1, while the around and by-key queries give only a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Period = HSPRanking.HSPRankingPeriod;

namespace HSP.Tests
{
    public class RankingTests
    {
        /// <summary>
        /// Counter behind NewRanking: each call takes the next number, so every ranking a test
        /// builds starts empty.
        /// </summary>
        static int lastFactor = 7000;

        /// <summary>A new ranking factor with those scores reported to it, each by a new member, and its ranking.</summary>
        static HSPRanking NewRanking(out int factor, params double[] scores)
        {
            factor = ++lastFactor;
            foreach (double score in scores)
            {
                Sdk.NewMember();
                // Scores above 100 are reported with no extra data, and the others with text such
                // as extra 50.
                HSPRanking.ReportRankingScore(score, factor, score > 100 ? null : "extra " + score, Sdk.Callback<HSPRanking.HSPReportRankingCB>(out Answer report));
                Assert.True(report.Result.IsSuccess());
            }
            HSPRanking.LoadRanking(HSPCore.GetInstance().GetGameNo(), factor, Sdk.Callback<HSPRanking.HSPLoadRankingCB>(out Answer load));
            return load.Arg<HSPRanking>(0);
        }

        static double[] Scores(List<HSPScore> scores)
        {
            return scores.Select(s => s.GetScore()).ToArray();
        }

        [Fact]
        public void ReportedScoresAreRankedBestFirstWithTheirPlaces()
        {
            HSPCore core = Sdk.Start();
            HSPRanking ranking = NewRanking(out int factor, 50, 300, 120);
            // The current member, who reported 120, now reports 200; the list below holds 200 and
            // not 120, so a member keeps one entry.
            HSPRanking.ReportRankingScore(200, factor, null, Sdk.Callback<HSPRanking.HSPReportRankingCB>(out _));

            ranking.QueryScoresByScope(HSPRanking.HSPRankingScope.HSP_RANKINGSCOPE_ALL, Period.HSP_RANKINGPERIOD_TOTAL, 0, 10,
                Sdk.Callback<HSPRanking.HSPQueryScoresByScopeCB>(out Answer query));
            List<HSPScore> scores = query.Arg<List<HSPScore>>(1);
            HSPScore mine = query.Arg<HSPScore>(0);

            Assert.True(query.Result.IsSuccess());
            Assert.Equal(factor, ranking.GetFactor());
            // Best first: 300, 200, 50.
            Assert.Equal(new double[] { 300, 200, 50 }, Scores(scores));
            Assert.Equal(new[] { 1, 2, 3 }, scores.Select(s => s.GetGrade()));
            // Null extra data comes back as an empty string.
            Assert.Equal(new[] { "", "", "extra 50" }, scores.Select(s => s.GetExtraData()));
            // The caller's own entry is its 200 at place 2.
            Assert.Equal((200.0, 2, core.GetMemberNo()), (mine.GetScore(), mine.GetGrade(), mine.GetMemberNo()));
            Assert.Equal(new[] { Period.HSP_RANKINGPERIOD_DAILY, Period.HSP_RANKINGPERIOD_WEEKLY, Period.HSP_RANKINGPERIOD_MONTHLY, Period.HSP_RANKINGPERIOD_TOTAL },
                ranking.GetPeriods());
            // The daily reset date must not lie in the past, checked with the th-TH culture so it
            // holds whatever calendar the current culture uses.
            Sdk.InBuddhistEra(() => Assert.True(ranking.GetResetDate(Period.HSP_RANKINGPERIOD_DAILY) > DateTime.UtcNow.AddMinutes(-1)));
        }

        [Fact]
        public void WindowsAroundMembersAndInMembersCutTheRanking()
        {
            HSPCore core = Sdk.Start();
            // Ranked 40, 30, 20, 10, and the signed-in member is the one with 20.
            HSPRanking ranking = NewRanking(out int factor, 10, 40, 30, 20);

            ranking.QueryPreviousScoresByScope(HSPRanking.HSPRankingScope.HSP_RANKINGSCOPE_FRIEND, Period.HSP_RANKINGPERIOD_DAILY, 1, 2,
                Sdk.Callback<HSPRanking.HSPQueryScoresByScopeCB>(out Answer window));
            ranking.QueryScoresAroundMemberNo(core.GetMemberNo(), Period.HSP_RANKINGPERIOD_TOTAL, 1, 2,
                Sdk.Callback<HSPRanking.HSPQueryScoresAroundMemberNoCB>(out Answer around));
            ranking.QueryScoresByScopeInMembers(new List<long> { core.GetMemberNo() + 1 }, Period.HSP_RANKINGPERIOD_TOTAL, 0, 10,
                Sdk.Callback<HSPRanking.HSPQueryScoresByScopeCB>(out Answer others));
            HSPRanking.QueryScores(core.GetMemberNo(), core.GetGameNo(), new List<HSPRanking.HSPRankingKey> {
                    HSPRanking.HSPRankingKey.getRankingKey(factor, Period.HSP_RANKINGPERIOD_WEEKLY),
                    HSPRanking.HSPRankingKey.getRankingKey(factor + 1000, Period.HSP_RANKINGPERIOD_WEEKLY) },
                Sdk.Callback<HSPRanking.HSPQueryScoresCB>(out Answer byKey));

            // Start 1 and count 2 skip the top score and take the next two, which keep their
            // overall places 2 and 3.
            Assert.Equal(new double[] { 30, 20 }, Scores(window.Arg<List<HSPScore>>(1)));
            Assert.Equal(new[] { 2, 3 }, window.Arg<List<HSPScore>>(1).Select(s => s.GetGrade()));
            // Around the member with 20, this gives one score above, the member's own, and the
            // only one below.
            Assert.Equal(new double[] { 30, 20, 10 }, Scores(around.Arg<List<HSPScore>>(0)));
            // No score has been reported under this member number for this factor, so there is no
            // own entry and the list is empty.
            Assert.Null(others.Arg<HSPScore>(0));
            Assert.Empty(others.Arg<List<HSPScore>>(1));
            // Only the known factor's weekly key yields a score, the member's 20; the unknown key
            // adds nothing.
            Assert.Equal(new double[] { 20 }, Scores(byKey.Arg<List<HSPScore>>(0)));
        }

        [Fact]
        public void AnUnknownFactorOrASignedOutMemberIsAFailure()
        {
            HSPCore core = Sdk.Start();
            NewRanking(out int factor, 5);
            HSPRanking.LoadRankings(core.GetGameNo(), Sdk.Callback<HSPRanking.HSPLoadRankingsCB>(out Answer all));
            HSPRanking.LoadRanking(core.GetGameNo(), factor + 1000, Sdk.Callback<HSPRanking.HSPLoadRankingCB>(out Answer unknown));

            Assert.Contains(all.Arg<List<HSPRanking>>(0), r => r.GetFactor() == factor);
            // A factor that was never reported to loads as null with a failed result.
            Assert.Null(unknown.Arg<HSPRanking>(0));
            Assert.False(unknown.Result.IsSuccess());

            HSPRanking ranking = NewRanking(out factor, 5);
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            HSPRanking.ReportRankingScore(9, factor, "late", Sdk.Callback<HSPRanking.HSPReportRankingCB>(out Answer report));
            ranking.QueryScoresByScope(HSPRanking.HSPRankingScope.HSP_RANKINGSCOPE_ALL, Period.HSP_RANKINGPERIOD_TOTAL, 0, 10,
                Sdk.Callback<HSPRanking.HSPQueryScoresByScopeCB>(out Answer query));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, report.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, query.Result.GetCode());
            // Signed out, both the report and the query fail with NOT_LOGIN, and the query still
            // passes an empty list.
            Assert.Empty(query.Arg<List<HSPScore>>(1));
        }
    }
}
