/*
 * Wraps a native ranking handle: synchronous getters read its factor, name, unit, periods and
 * reset dates, and instance query methods fetch scores from it. Static methods load rankings by
 * game number, query scores across several rankings at once and report a new score. Each
 * asynchronous call registers its callback with HSPCallbackHandler and passes the instance number
 * to HSPUnityPluginController; enums and ranking keys are flattened into ints and parallel arrays
 * because the native entries take primitive types.
 */
using EVDANO.Hsp;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HSPRanking : System.IDisposable
{
    private int rankingNum;

    public HSPRanking(int rankingNum)
    {
        this.rankingNum = rankingNum;
    }

    public void Dispose()
    {
        // Same release call as HSPProfile.Dispose, applied to the ranking handle.
        HSPUnityPluginController.hsp_global_releaseObject(rankingNum);
    }


    public override string ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_ranking_toString(rankingNum));
    }

    public int GetFactor()
    {
        return HSPUnityPluginController.hsp_ranking_getFactor(this.rankingNum);
    }

    public string GetName()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_ranking_getName(this.rankingNum));
    }

    public enum HSPRankingPeriod
    {
        /// <summary>
        /// DAILY is set to 0 and the rest follow in order, so WEEKLY is 1, MONTHLY 2 and TOTAL 3;
        /// these ints are what the native layer sends and receives, so reordering the members would
        /// change what each call means.
        /// </summary>
        HSP_RANKINGPERIOD_DAILY = 0,
        HSP_RANKINGPERIOD_WEEKLY,
        HSP_RANKINGPERIOD_MONTHLY,
        HSP_RANKINGPERIOD_TOTAL
    };

    public List<HSPRankingPeriod> GetPeriods()
    {
        String periods = Util.GetSystemString(HSPUnityPluginController.hsp_ranking_getPeriods(this.rankingNum));

        List<HSPRankingPeriod> periodList = new List<HSPRankingPeriod>();

        int periodCount = 0;
        // The string is passed by ref, and the loop depends on each GetIntValue call yielding the
        // next integer: first the count, then that many period values. If the reads give 2, 0 and
        // 3, the result is [DAILY, TOTAL].
        Util.StringBuilder.GetIntValue(ref periods, ref periodCount);

        for (int i = 0; i < periodCount; i++)
        {
            int periodIndex = 0;
            Util.StringBuilder.GetIntValue(ref periods, ref periodIndex);
            // The cast does not check range, so an int outside 0 to 3 becomes an HSPRankingPeriod
            // with no named member instead of an error.
            periodList.Add((HSPRankingPeriod)periodIndex);
        }

        return periodList;
    }

    public String GetUnit()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_ranking_getUnit(this.rankingNum));
    }

    public DateTime GetResetDate(HSPRankingPeriod period)
    {
        String lastResetDate = Util.GetSystemString(HSPUnityPluginController.hsp_ranking_getResetDate(this.rankingNum, (int)period));

        DateTime convertedDate = new DateTime();

        // A null string from the native layer yields default(DateTime), which is
        // DateTime.MinValue, instead of an exception from ParseExact.
        if (lastResetDate == null)
        {
            return convertedDate;
        }

        // Same fixed yyyyMMddHHmmss invariant-culture format as HSPProfile.GetLastLoginDate.
        convertedDate = DateTime.ParseExact(lastResetDate, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

        return convertedDate;
    }

    public interface HSPLoadRankingsCB
    {
        /// <summary>
        /// Besides the list, the reply carries one factor and one period as separate values.
        /// </summary>
        void OnRankingsLoad(List<HSPRanking> rankings, int repFactor, HSPRankingPeriod repPeriod, HSPResult result);
    }

    public static void LoadRankings(int gameNo, HSPRanking.HSPLoadRankingsCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Load rankings");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_ranking_loadRankings(gameNo, instanceNum);
    }

    public interface HSPLoadRankingCB
    {
        void OnRankingLoad(HSPRanking ranking, HSPResult result);
    }

    public static void LoadRanking(int gameNo, int factor, HSPRanking.HSPLoadRankingCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Load ranking. Factor : {0}", factor));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Loads one ranking by game number and factor, whereas LoadRankings takes the game number
        // alone.
        HSPUnityPluginController.hsp_ranking_loadRanking(gameNo, factor, instanceNum);
    }

    /// <summary>
    /// Pairs a factor with a period to name one score for QueryScores. Only getRankingKey writes
    /// the fields and there are no setters, so a key does not change after it is built.
    /// </summary>
    public class HSPRankingKey
    {
        private int factor;
        private HSPRankingPeriod period;

        public int getFactor()
        {
            return this.factor;
        }
        
        public HSPRankingPeriod getPeriod()
        {
            return this.period;
        }
        
        public static HSPRankingKey getRankingKey(int factor, HSPRankingPeriod period)
        {
            HSPRankingKey returnValue = new HSPRankingKey();
            returnValue.factor = factor;
            returnValue.period = period;
            return returnValue;
        }
    }

    public interface HSPQueryScoresCB
    {
        void OnScoresReceive(List<HSPScore> scores, HSPResult result);
    }

    public static void QueryScores(long memberNo, int gameNo, List<HSPRankingKey> rankingKeys, HSPRanking.HSPQueryScoresCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query score. Member no : {0}", memberNo));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Two parallel arrays of equal length: index i of factors and index i of periods describe
        // the same key. For keys (3, WEEKLY) and (5, TOTAL) they become factors [3, 5] and periods
        // [1, 3].
        int[] factors = new int[rankingKeys.Count];
        int[] periods = new int[rankingKeys.Count];

        int count = 0;
        foreach (HSPRankingKey rankingKey in rankingKeys)
        {
            factors[count] = rankingKey.getFactor();
            periods[count] = (int)rankingKey.getPeriod();
            count++;
        }

        HSPUnityPluginController.hsp_ranking_queryScores(memberNo, gameNo, factors, periods, instanceNum);
    }

    public interface HSPReportRankingCB
    {
        void OnRankingReport(HSPResult result);
    }

    public static void ReportRankingScore(double score, int factor, String extraData, HSPRanking.HSPReportRankingCB callback)
    {
        // A null extraData becomes an empty string before the native call, so callers may pass
        // null.
        if (extraData == null)
        {
            extraData = System.String.Empty;
        }

        EVDANO.Hsp.HSPLog.Debug(String.Format("Report ranking score. Score : {0}, Factor : {1}", score, factor));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_ranking_reportRankingScore(5337, (int)score, factor, extraData, instanceNum);
    }

    public enum HSPRankingScope
    {
        /// <summary>
        /// ALL is 0 and FRIEND 1, sent to the native side as these ints.
        /// </summary>
        HSP_RANKINGSCOPE_ALL = 0,
        HSP_RANKINGSCOPE_FRIEND
    };

    public interface HSPQueryScoresByScopeCB
    {
        void OnScoresReceive(HSPScore myScore, List<HSPScore> scores, HSPResult result);
    }

    public void QueryScoresByScope(HSPRankingScope scope, HSPRankingPeriod period, int index, int count, HSPRanking.HSPQueryScoresByScopeCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query score. Scope : {0}, Period : {1}, Index : {2}, Count : {3}", scope, period, index, count));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // index and count are forwarded without checks; the caller's own score comes back as the
        // separate myScore argument of OnScoresReceive.
        HSPUnityPluginController.hsp_ranking_queryScoresByScope(this.rankingNum, (int)scope, (int)period, index, count, instanceNum);
    }

    public void QueryPreviousScoresByScope(HSPRankingScope scope, HSPRankingPeriod period, int index, int count, HSPRanking.HSPQueryScoresByScopeCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query prev score. Scope : {0}, Period : {1}, Index : {2}, Count : {3}", scope, period, index, count));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same arguments as QueryScoresByScope; only the native entry differs, here the
        // previous-scores one.
        HSPUnityPluginController.hsp_ranking_queryPreviousScoresByScope(this.rankingNum, (int)scope, (int)period, index, count, instanceNum);
    }

    public interface HSPQueryScoresAroundMemberNoCB
    {
        void OnScoresReceive(List<HSPScore> scores, HSPResult result);
    }

    public void QueryScoresAroundMemberNo(long memberNo, HSPRankingPeriod period, int upCount,
                                                    int downCount, HSPRanking.HSPQueryScoresAroundMemberNoCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query score. Member no : {0}, Period : {1}, Up : {2}, Down : {3}", memberNo, period, upCount, downCount));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // upCount and downCount are forwarded as given with the member number and period; a zero
        // passes through unchanged.
        HSPUnityPluginController.hsp_ranking_queryScoresAroundMemberNo(this.rankingNum, memberNo,
                (int)period, upCount, downCount, instanceNum);
    }

    public void QueryPreviousScoresAroundMemberNo(long memberNo, HSPRankingPeriod period, int upCount,
                                                            int downCount, HSPRanking.HSPQueryScoresAroundMemberNoCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query prev score. Member no : {0}, Period : {1}, Up : {2}, Down : {3}", memberNo, period, upCount, downCount));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same arguments as QueryScoresAroundMemberNo, sent to the previous-scores native entry.
        HSPUnityPluginController.hsp_ranking_queryPreviousScoresAroundMemberNo(this.rankingNum, memberNo,
                (int)period, upCount, downCount, instanceNum);
    }

    public void QueryScoresByScopeInMembers(List<long> memberNos, HSPRankingPeriod period, int index, int count, HSPRanking.HSPQueryScoresByScopeCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query score in members. Period : {0}, Index : {1}, Count : {2}", period, index, count));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Copies the member list in order into a long[]; no scope is sent, though the reply uses
        // the same HSPQueryScoresByScopeCB as QueryScoresByScope.
        long[] memberNoArray = new long[memberNos.Count];
        int countIndex = 0;
        foreach (long memberNo in memberNos)
        {
            memberNoArray[countIndex] = memberNo;
            countIndex++;
        }
        HSPUnityPluginController.hsp_ranking_queryScoresByScopeInMembers(this.rankingNum,
                memberNoArray, (int)period, index, count, instanceNum);
    }

    public void QueryPreviousScoresByScopeInMembers(List<long> memberNos, HSPRankingPeriod period,
                                                          int index, int count, HSPRanking.HSPQueryScoresByScopeCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Query prev score in members. Period : {0}, Index : {1}, Count : {2}", period, index, count));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        long[] memberNoArray = new long[memberNos.Count];
        int countIndex = 0;
        foreach (long memberNo in memberNos)
        {
            memberNoArray[countIndex] = memberNo;
            countIndex++;
        }
        // Mirror of QueryScoresByScopeInMembers against the previous-scores native entry.
        HSPUnityPluginController.hsp_ranking_queryPreviousScoresByScopeInMembers(this.rankingNum,
                memberNoArray, (int)period, index, count, instanceNum);
    }

}
