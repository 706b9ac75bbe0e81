// Stand-in for the Java side (see HSPUnityPluginActivity.cs): rankings and scores. Keeps every
// score reported to a ranking factor; a ranking is a factor that scores were reported to. It keeps
// no periods: every period, current or previous, answers the kept scores, best first (so no grade
// ever changes), and the friend scope answers them all as well. A member's score in a ranking is
// its best one.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;
using Period = HSPRanking.HSPRankingPeriod;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The rankings in the order their first score was reported.</summary>
        static readonly List<RankingBoard> rankingBoards = new List<RankingBoard>();

        class RankingBoard
        {
            public int Factor;
            /// <summary>When the first score was reported: the reset date of every period.</summary>
            public DateTime Since = DateTime.UtcNow;
            public readonly List<RankingScore> Scores = new List<RankingScore>();

            /// <summary>Each member's best score, best first.</summary>
            public List<RankingScore> Ranked()
            {
                return Scores.GroupBy(s => s.MemberNo).Select(g => g.OrderByDescending(s => s.Score).First()).OrderByDescending(s => s.Score).ToList();
            }
        }

        /// <summary>A member's score; issued as a copy that carries its place in the answer as grade.</summary>
        class RankingScore
        {
            public long MemberNo;
            public double Score;
            public string ExtraData;
            public int Grade;

            public RankingScore At(int grade)
            {
                RankingScore copy = (RankingScore)MemberwiseClone();
                copy.Grade = grade;
                return copy;
            }
        }

        /// <summary>The ranking of that number, or null when unknown or signed out.</summary>
        static RankingBoard RankingBoardNum(int rankingNum)
        {
            return IsSignedIn() ? Get<RankingBoard>(rankingNum) : null;
        }

        static RankingBoard RankingBoardOf(int factor)
        {
            return rankingBoards.Find(b => b.Factor == factor);
        }

        /// <summary>NOT_LOGIN while signed out, a failure for an unknown ranking, else a success.</summary>
        static int RankingResult(RankingBoard board)
        {
            return board != null || !IsSignedIn() ? SignedInResult() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Unknown ranking");
        }

        /// <summary>Issues the scores of the window, each graded by its place in the ranked list.</summary>
        static List<int> RankingScoreNums(List<RankingScore> ranked, IEnumerable<RankingScore> window)
        {
            return window.Select(s => Issue(s.At(ranked.IndexOf(s) + 1))).ToList();
        }

        /// <summary>That member's best score in the ranked list, if any.</summary>
        static IEnumerable<RankingScore> RankingBestOf(List<RankingScore> ranked, long member)
        {
            return ranked.Where(s => s.MemberNo == member).Take(1);
        }

        public static void hsp_rr(int key, double score, int factor, string extraData, int handlerNum)
        {
            if (IsSignedIn())
            {
                RankingBoard board = RankingBoardOf(factor);
                if (board == null)
                {
                    rankingBoards.Add(board = new RankingBoard { Factor = factor });
                }
                board.Scores.Add(new RankingScore { MemberNo = memberNo, Score = score, ExtraData = extraData });
            }
            Send("hsp_ranking_reportRankingScore_onRankingReport", handlerNum, SignedInResult());
        }

        public static void hsp_ranking_loadRankings(int gameNo, int handlerNum)
        {
            List<RankingBoard> boards = IsSignedIn() ? rankingBoards : new List<RankingBoard>();
            List<int> nums = boards.Select(b => Issue(b)).ToList();
            Send("hsp_ranking_loadRankings_onRankingsLoad", handlerNum, nums.Count, nums, boards.Count == 0 ? 0 : boards[0].Factor,
                (int)HSPRanking.HSPRankingPeriod.HSP_RANKINGPERIOD_TOTAL, SignedInResult());
        }

        public static void hsp_ranking_loadRanking(int gameNo, int factor, int handlerNum)
        {
            RankingBoard board = IsSignedIn() ? RankingBoardOf(factor) : null;
            Send("hsp_ranking_loadRanking_onRankingLoad", handlerNum, board == null ? -1 : Issue(board), RankingResult(board));
        }

        /// <summary>For each factor, that member's score in its ranking (none where it has none); periods are not kept.</summary>
        public static void hsp_ranking_queryScores(long memberNo, int gameNo, int[] rankingFactors, int[] rankingPeriods, int handlerNum)
        {
            List<int> nums = new List<int>();
            foreach (RankingBoard board in (IsSignedIn() ? rankingFactors : new int[0]).Select(RankingBoardOf).Where(b => b != null))
            {
                List<RankingScore> ranked = board.Ranked();
                nums.AddRange(RankingScoreNums(ranked, RankingBestOf(ranked, memberNo)));
            }
            Send("hsp_ranking_queryScores_onScoresReceive", handlerNum, nums.Count, nums, SignedInResult());
        }

        /// <summary>
        /// Answers the caller's own score (-1 when it has none) and the window of count scores from
        /// index (0: the best) of the ranking, of the listed members only when they are given.
        /// </summary>
        static void RankingWindow(string handler, int rankingNum, long[] memberNos, int index, int count, int handlerNum)
        {
            RankingBoard board = RankingBoardNum(rankingNum);
            List<RankingScore> ranked = board == null ? new List<RankingScore>()
                : board.Ranked().Where(s => memberNos == null || memberNos.Contains(s.MemberNo)).ToList();
            List<int> own = RankingScoreNums(ranked, RankingBestOf(ranked, memberNo));
            List<int> nums = RankingScoreNums(ranked, ranked.Skip(index).Take(count));
            Send(handler, handlerNum, own.Count == 0 ? -1 : own[0], nums.Count, nums, RankingResult(board));
        }

        /// <summary>Answers the scores from upCount places above that member's score down to downCount places below it.</summary>
        static void RankingAround(string handler, int rankingNum, long member, int upCount, int downCount, int handlerNum)
        {
            RankingBoard board = RankingBoardNum(rankingNum);
            List<RankingScore> ranked = board == null ? new List<RankingScore>() : board.Ranked();
            int at = ranked.FindIndex(s => s.MemberNo == member);
            int from = Math.Max(at - upCount, 0);
            List<int> nums = RankingScoreNums(ranked, at < 0 ? ranked.Take(0) : ranked.Skip(from).Take(at + downCount + 1 - from));
            Send(handler, handlerNum, nums.Count, nums, RankingResult(board));
        }

        public static void hsp_ranking_queryScoresByScope(int rankingNum, int scope, int period, int index, int count, int handlerNum)
        {
            RankingWindow("hsp_ranking_queryScoresByScope_onScoresReceive", rankingNum, null, index, count, handlerNum);
        }

        public static void hsp_ranking_queryPreviousScoresByScope(int rankingNum, int scope, int period, int index, int count, int handlerNum)
        {
            RankingWindow("hsp_ranking_queryPreviousScoresByScope_onScoresReceive", rankingNum, null, index, count, handlerNum);
        }

        public static void hsp_ranking_queryScoresByScopeInMembers(int rankingNum, long[] memberNos, int period, int index, int count, int handlerNum)
        {
            RankingWindow("hsp_ranking_queryScoresByScopeInMembers_onScoresReceive", rankingNum, memberNos, index, count, handlerNum);
        }

        public static void hsp_ranking_queryPreviousScoresByScopeInMembers(int rankingNum, long[] memberNos, int period, int index, int count, int handlerNum)
        {
            RankingWindow("hsp_ranking_queryPreviousScoresByScopeInMembers_onScoresReceive", rankingNum, memberNos, index, count, handlerNum);
        }

        public static void hsp_ranking_queryScoresAroundMemberNo(int rankingNum, long memberNo, int period, int upCount, int downCount, int handlerNum)
        {
            RankingAround("hsp_ranking_queryScoresAroundMemberNo_onScoresReceive", rankingNum, memberNo, upCount, downCount, handlerNum);
        }

        public static void hsp_ranking_queryPreviousScoresAroundMemberNo(int rankingNum, long memberNo, int period, int upCount, int downCount, int handlerNum)
        {
            RankingAround("hsp_ranking_queryPreviousScoresAroundMemberNo_onScoresReceive", rankingNum, memberNo, upCount, downCount, handlerNum);
        }

        public static string hsp_ranking_toString(int rankingNum)
        {
            RankingBoard board = Get<RankingBoard>(rankingNum);
            return board == null ? null : string.Format("Ranking {0}, {1} scores", board.Factor, board.Scores.Count);
        }

        public static int hsp_ranking_getFactor(int rankingNum) { return Get<RankingBoard>(rankingNum)?.Factor ?? 0; }
        public static string hsp_ranking_getName(int rankingNum) { return Get<RankingBoard>(rankingNum) is RankingBoard board ? "Ranking " + board.Factor : null; }
        public static string hsp_ranking_getUnit(int rankingNum) { return Get<RankingBoard>(rankingNum) == null ? null : string.Empty; }
        public static string hsp_ranking_getResetTime(int rankingNum) { return hsp_ranking_getResetDate(rankingNum, 0); }

        public static string hsp_ranking_getResetDate(int rankingNum, int rankingPeriod)
        {
            RankingBoard board = Get<RankingBoard>(rankingNum);
            return board == null ? null : NativeDate(board.Since);
        }

        /// <summary>Every ranking has the four periods: a count, then the period numbers.</summary>
        public static string hsp_ranking_getPeriods(int rankingNum)
        {
            string periods = string.Empty;
            if (Get<RankingBoard>(rankingNum) == null)
            {
                return null;
            }
            Add(ref periods, new object[] { 4, (int)Period.HSP_RANKINGPERIOD_DAILY, (int)Period.HSP_RANKINGPERIOD_WEEKLY, (int)Period.HSP_RANKINGPERIOD_MONTHLY, (int)Period.HSP_RANKINGPERIOD_TOTAL });
            return periods;
        }

        public static string hsp_score_toString(int scoreNum)
        {
            RankingScore score = Get<RankingScore>(scoreNum);
            return score == null ? null : string.Format("Score {0} of member {1}, grade {2}", score.Score, score.MemberNo, score.Grade);
        }

        public static double hsp_score_getScore(int scoreNum) { return Get<RankingScore>(scoreNum)?.Score ?? 0; }
        public static int hsp_score_getGrade(int scoreNum) { return Get<RankingScore>(scoreNum)?.Grade ?? 0; }
        public static int hsp_score_getChangeGrade(int scoreNum) { return 0; }
        public static long hsp_score_getMemberNo(int scoreNum) { return Get<RankingScore>(scoreNum)?.MemberNo ?? 0; }
        public static string hsp_score_getExtraData(int scoreNum) { return Get<RankingScore>(scoreNum)?.ExtraData; }
    }
}
