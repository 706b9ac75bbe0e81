/*
 * Decodes the result strings of profile, ranking, result-page, service-property and social
 * requests, and passes each decoded result to the callback registered under a request id. Every
 * handler first reads the request id from res and looks the callback up in HSPCallbackHandler. It
 * stops there when the lookup, cast to the expected callback type, yields null. Otherwise it reads
 * the remaining fields in a fixed order, because the code takes each value from res in sequence.
 * It then builds an HSPResult from the last integer, invokes the callback, and only after that
 * unregisters the request id.
 */
using System.Collections.Generic;

using UnityEngine;

using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

/**
 * This is a MonoBehaviour
**/
public partial class HSPUnityPluginController : MonoBehaviour
{
	// HSPProfile callback

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_profile_loadProfiles_onProfilesLoad(string res)
	{
		// The id is read before anything else because it selects the callback, and the callback
		// type decides which fields follow; every handler below starts the same way.
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// The as cast yields null both when nothing is stored for the id and when the stored
		// object is a different callback type, so in either case parsing, the callback and the
		// unregister call are all skipped.
		HSPProfile.HSPLoadProfilesCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPProfile.HSPLoadProfilesCB;
		if (callback != null)
		{
			List<HSPProfile> profileList = new List<HSPProfile>();

			int profileCount = 0;
			int hspResult = 0;

			// After the id come a count, that many work-buffer ids, and then the result code; for
			// example, a count of 2 means two ids are read before the result, and a count of 0 or
			// less leaves the list empty.
			StringBuilder.GetIntValue(ref res, ref profileCount);
			for (int i = 0; i < profileCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				// Each profile is built from its work-buffer id alone, and every id read here, -1
				// included, is passed to the constructor as it is.
				HSPProfile profile = new HSPProfile (workBufId);
				profileList.Add (profile);
			}

			// The result code must be read after all the ids, since the fields are taken from res
			// in sequence; reading it earlier would consume a work-buffer id instead.
			StringBuilder.GetIntValue(ref res, ref hspResult);
			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Load profile success", null, null);
				HSPLog.Debug(string.Format("Profile count : {0}", profileCount), null, null);
			}
			else
			{
				// The x format prints the code in lowercase hexadecimal, so a code of 255 is
				// logged as ff.
				HSPLog.Debug(string.Format("Failed to load profile. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			// The callback receives the decoded list on failure as well as on success, together
			// with the result that tells them apart.
			callback.OnProfilesLoad (profileList, result);

			// Unregistering comes after the callback, so the id is still registered while the
			// callback runs.
			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_profile_queryCurrentGameNos_onCurrentGameNosReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPProfile.HSPQueryCurrentGameNosCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPProfile.HSPQueryCurrentGameNosCB;
		if (callback != null)
		{
			// Maps member numbers to game numbers; the count read next gives the number of pairs,
			// each encoded as a long member number followed by an int game number.
			Dictionary<long, int> gameNoMap = new Dictionary<long, int>();

			int gameNoMapSize = 0;
			int hspResult = 0;

			StringBuilder.GetIntValue(ref res, ref gameNoMapSize);
			for (int i = 0; i < gameNoMapSize; i++)
			{
				long memberNo = 0;
				int gameNo = 0;

				StringBuilder.GetLongValue(ref res, ref memberNo);
				StringBuilder.GetIntValue(ref res, ref gameNo);

				// Dictionary.Add throws ArgumentException on a repeated member number, which would
				// end this handler before the callback and the unregister call.
				gameNoMap.Add (memberNo, gameNo);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);
			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query current game nos success", null, null);
				HSPLog.Debug(string.Format("Current game no count : {0}", gameNoMapSize), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query current game nos. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			// The map is delivered whatever the result, so on failure it holds only the pairs
			// decoded before the result code.
			callback.OnCurrentGameNosReceive (gameNoMap, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_profile_loadDetailedProfile_onDetailedProfileLoad(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPProfile.HSPLoadDetailedProfileCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPProfile.HSPLoadDetailedProfileCB;
		if (callback != null)
		{			
			int workBufId = 0;
			int hspResult = 0;

			// This payload holds exactly two ints after the id: the work-buffer id first, then the
			// result code.
			StringBuilder.GetIntValue(ref res, ref workBufId);
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPDetailedProfile detailedProfile = null;

			// -1 marks that no profile was returned, so the callback receives null; any other
			// value, 0 included, is wrapped in an HSPDetailedProfile. For example, the fields -1
			// and a failure code reach the callback as null and that failure.
			if (workBufId != -1) 
			{
				detailedProfile = new HSPDetailedProfile (workBufId);
			}

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Load detail profile success", null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to load detail profile. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnDetailedProfileLoad (detailedProfile, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	// HSPRanking callbacks

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_loadRankings_onRankingsLoad(string res)
	{	
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPRanking.HSPLoadRankingsCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPLoadRankingsCB;
		if (callback != null)
		{
			// Collects one HSPRanking per work-buffer id, in the order the ids appear in res.
			List<HSPRanking> rankingList = new List<HSPRanking>();

			int rankingCount = 0;
			int reportFactor = 0;
			int reportPeriod = 0;
			int hspResult = 0;

			// Layout: count, that many ranking work-buffer ids, then report factor, report period
			// and result code, in that order.
			StringBuilder.GetIntValue(ref res, ref rankingCount);
			for (int i = 0; i < rankingCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPRanking ranking = new HSPRanking (workBufId);
				rankingList.Add (ranking);
			}

			// Factor and period sit between the id list and the result code, so these reads must
			// stay in exactly this position.
			StringBuilder.GetIntValue(ref res, ref reportFactor);
			StringBuilder.GetIntValue(ref res, ref reportPeriod);
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Load rankings success", null, null);
				HSPLog.Debug(string.Format("Ranking count : {0}, Rep factor : {1}, Rep period : {2}",
									rankingCount, reportFactor, reportPeriod), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to load ranking. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			// The int period is cast to HSPRankingPeriod without a range check, since C# enum
			// casts accept any int; an unknown number arrives as an unnamed enum value.
			callback.OnRankingsLoad (rankingList, reportFactor, (HSPRanking.HSPRankingPeriod)reportPeriod, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_loadRanking_onRankingLoad(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPRanking.HSPLoadRankingCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPLoadRankingCB;
		if (callback != null)
		{			
			int workBufId = 0;
			// Unlike loadRankings, this payload has no count: one work-buffer id, where -1 means
			// no ranking, then the result code.
			StringBuilder.GetIntValue(ref res, ref workBufId);

			HSPRanking ranking = null;
			// Any id other than -1 is wrapped, so the callback gets either a ranking or null
			// alongside the result.
			if (workBufId != -1)
			{
				ranking = new HSPRanking (workBufId);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Load ranking success", null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to load ranking. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnRankingLoad (ranking, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryScores_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPRanking.HSPQueryScoresCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresCB;
		if (callback != null)
		{
			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// Same count-then-ids layout as the profile list, but producing HSPScore objects, with
			// the result code last.
			StringBuilder.GetIntValue(ref res, ref scoreCount);
			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query scores success", null, null);
				HSPLog.Debug(string.Format("Score count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			// Scores reach the callback in the order their ids were read from res.
			callback.OnScoresReceive (scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_reportRankingScore_onRankingReport(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPRanking.HSPReportRankingCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPReportRankingCB;
		if (callback != null)
		{			
			int hspResult = 0;
			// A report returns no data beyond the result code, which directly follows the request
			// id.
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Report ranking score success", null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to report ranking score. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnRankingReport (result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryScoresByScope_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPRanking.HSPQueryScoresByScopeCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresByScopeCB;
		if (callback != null)
		{
			int myScoreWorkBufId = 0;		
			HSPScore myScore = null;

			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// This payload puts the myScore id before the count, so the order is myScore id,
			// count, list ids, result code; for example, the fields 7, 2, 11, 12, 0 give myScore
			// from 7 and list scores from 11 and 12.
			StringBuilder.GetIntValue(ref res, ref myScoreWorkBufId);
			StringBuilder.GetIntValue(ref res, ref scoreCount);

			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			// myScore is built only after every field is read; building it does not read res, so
			// its place here does not affect parsing. A -1 id leaves myScore null while the list
			// is still delivered.
			if (myScoreWorkBufId != -1) {
				myScore = new HSPScore (myScoreWorkBufId);		
			}

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query scores success", null, null);
				HSPLog.Debug(string.Format("Scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			// Both the single score and the list go to the same callback; either may be empty
			// independently of the result.
			callback.OnScoresReceive (myScore, scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryPreviousScoresByScope_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// Uses the same HSPQueryScoresByScopeCB type as the current-scope handler, so a request
		// registered with that callback type passes this cast too; the payload is parsed the same
		// way and only the log text differs.
		HSPRanking.HSPQueryScoresByScopeCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresByScopeCB;
		if (callback != null)
		{
			int myScoreWorkBufId = 0;		
			HSPScore myScore = null;

			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// Same field order as the current-scope handler: myScore id, count, list ids, result
			// code.
			StringBuilder.GetIntValue(ref res, ref myScoreWorkBufId);
			StringBuilder.GetIntValue(ref res, ref scoreCount);

			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			if (myScoreWorkBufId != -1) {
				myScore = new HSPScore (myScoreWorkBufId);		
			}

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query prev scores success", null, null);
				HSPLog.Debug(string.Format("Prev scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query prev scores. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnScoresReceive (myScore, scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryScoresAroundMemberNo_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// This callback type takes only a list, so no myScore id is read here.
		HSPRanking.HSPQueryScoresAroundMemberNoCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresAroundMemberNoCB;
		if (callback != null)
		{
			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// Layout: count, that many score work-buffer ids, result code.
			StringBuilder.GetIntValue(ref res, ref scoreCount);
			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query scores around member success", null, null);
				HSPLog.Debug(string.Format("Scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query scores around member. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnScoresReceive (scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryPreviousScoresAroundMemberNo_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// Same callback type and parsing as the current around-member handler; only the log
		// messages differ.
		HSPRanking.HSPQueryScoresAroundMemberNoCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresAroundMemberNoCB;
		if (callback != null)
		{
			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// A count of 0 skips the loop, so the next read is the result code.
			StringBuilder.GetIntValue(ref res, ref scoreCount);
			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query prev scores around member success", null, null);
				HSPLog.Debug(string.Format("Prev scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query prev scores around member. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnScoresReceive (scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryScoresByScopeInMembers_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// Parsed exactly like the by-scope handler above, with the myScore id first and -1 meaning
		// null.
		HSPRanking.HSPQueryScoresByScopeCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresByScopeCB;
		if (callback != null)
		{
			int myScoreWorkBufId = 0;		
			HSPScore myScore = null;

			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			// The myScore id must be read before the count; swapping them would make the loop use
			// the myScore id as its bound.
			StringBuilder.GetIntValue(ref res, ref myScoreWorkBufId);
			StringBuilder.GetIntValue(ref res, ref scoreCount);

			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			if (myScoreWorkBufId != -1) {
				myScore = new HSPScore (myScoreWorkBufId);		
			}

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query scores success", null, null);
				HSPLog.Debug(string.Format("Scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnScoresReceive (myScore, scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_ranking_queryPreviousScoresByScopeInMembers_onScoresReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// Shares the by-scope callback type and field order; only the log text differs.
		HSPRanking.HSPQueryScoresByScopeCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPRanking.HSPQueryScoresByScopeCB;
		if (callback != null)
		{
			int myScoreWorkBufId = 0;		
			HSPScore myScore = null;

			List<HSPScore> scoreList = new List<HSPScore>();

			int scoreCount = 0;
			int hspResult = 0;

			StringBuilder.GetIntValue(ref res, ref myScoreWorkBufId);
			StringBuilder.GetIntValue(ref res, ref scoreCount);

			for (int i = 0; i < scoreCount; i++)
			{
				int workBufId = 0;
				StringBuilder.GetIntValue(ref res, ref workBufId);

				HSPScore score = new HSPScore (workBufId);
				scoreList.Add (score);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);

			// As in the other scope handlers, a -1 id yields a null myScore while the list is
			// still passed on.
			if (myScoreWorkBufId != -1) {
				myScore = new HSPScore (myScoreWorkBufId);		
			}

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Query prev scores success", null, null);
				HSPLog.Debug(string.Format("Prev scores count : {0}", scoreCount), null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to query prev scores. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnScoresReceive (myScore, scoreList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_result_requestResultPageURL_onResultPageURLReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// Resolved from a callback type declared on HSPResult, not on HSPRanking, though the
		// payload is handled in the same way as the ranking handlers.
		HSPResult.HSPRequestResultPageURLCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPResult.HSPRequestResultPageURLCB;
		if (callback != null)
		{
			string url = null;
			int hspResult = 0;

			// The URL is a string field between the request id and the result code, and it is
			// passed to the callback whatever the result.
			StringBuilder.GetStringValue(ref res, ref url);
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Request result page URL success", null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to Request result page URL. Err code : {0:x}", result.GetCode()), null, null);				
			}	

			callback.OnResultPageURLReceive (url, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	// HSPServiceProperties callbacks

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_serviceProperties_loadServiceProperties_onServicePropertiesLoad(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		// The lookup uses the HSPServiceProperties callback type, so ids registered with any other
		// callback type are skipped.
		HSPServiceProperties.HSPLoadServicePropertiesCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPServiceProperties.HSPLoadServicePropertiesCB;
		if (callback != null)
		{			
			int hspResult = 0;
			// Only the result code follows the id, and the callback receives that result and
			// nothing else.
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			if (result.IsSuccess ())
			{
				HSPLog.Debug("Load service properties success", null, null);
			}
			else
			{
				HSPLog.Debug(string.Format("Failed to load service properties. Err code : {0:x}"
							, result.GetCode()), null, null);				
			}	

			callback.OnServicePropertiesLoad (result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	// HSPSocial callbacks

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_followMembers_onMembersFollow(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPFollowMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPFollowMembersCB;
		if (callback != null)
		{
			// Collects 64-bit member numbers, read with GetLongValue rather than the int reads
			// used for work-buffer ids.
			List<long> memberNoList = new List<long>();

			int memberNoCount = 0;
			int hspResult = 0;

			// Layout: count, that many long member numbers, result code; a count of 3, for
			// example, means three long reads before the result.
			StringBuilder.GetIntValue(ref res, ref memberNoCount);

			for (int i = 0; i < memberNoCount; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			StringBuilder.GetIntValue(ref res, ref hspResult);
			// The social handlers build the result without logging success or failure, unlike the
			// profile and ranking handlers.
			HSPResult result = new HSPResult(hspResult);

			// The member list is delivered together with the result on success and on failure
			// alike.
			callback.OnMembersFollow (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_blockMembers_onMembersBlock(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPBlockMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPBlockMembersCB;
		if (callback != null)
		{
			// Same layout and parsing as the follow handler; only the callback type and the method
			// called differ.
			List<long> memberNoList = new List<long>();

			int memberNoCount = 0;
			int hspResult = 0;

			StringBuilder.GetIntValue(ref res, ref memberNoCount);

			for (int i = 0; i < memberNoCount; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			// The result code is read only after every member number, following the count-first
			// layout.
			StringBuilder.GetIntValue(ref res, ref hspResult);
			HSPResult result = new HSPResult(hspResult);

			callback.OnMembersBlock (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_unfollowMembers_onMembersUnfollow(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPUnfollowMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPUnfollowMembersCB;
		if (callback != null)
		{			
			// Unlike follow and block, no member list comes back here; the payload after the id is
			// the result code alone.
			int hspResult = 0;

			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersUnfollow (result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_unblockMembers_onMembersUnblock(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPUnblockMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPUnblockMembersCB;
		if (callback != null)
		{			
			// As with unfollow, only the result code follows the id.
			int hspResult = 0;

			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersUnblock (result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryFollowingMemberCount_onMemberCountReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryFollowingMemberCountCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryFollowingMemberCountCB;
		if (callback != null)
		{
			// The count is data for the callback, not a loop bound, and it precedes the result
			// code.
			int cnt = 0;
			StringBuilder.GetIntValue(ref res, ref cnt);

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMemberCountReceive (cnt, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryBlockingMemberCount_onMemberCountReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryBlockingMemberCountCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryBlockingMemberCountCB;
		if (callback != null)
		{
			// Same two-int payload as the following-count handler: the count, then the result
			// code.
			int cnt = 0;
			StringBuilder.GetIntValue(ref res, ref cnt);

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMemberCountReceive (cnt, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryFollowingMembers_onMembersReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryFollowingMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryFollowingMembersCB;
		if (callback != null)
		{
			List<long> memberNoList = new List<long>();
			int cnt = 0;

			// cnt is the loop bound for the member numbers; a value of zero or less leaves the
			// list empty, and the next read is the result code.
			StringBuilder.GetIntValue(ref res, ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersReceive (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryBlockingMembers_onMembersReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryBlockingMembersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryBlockingMembersCB;
		if (callback != null)
		{
			List<long> memberNoList = new List<long>();
			int cnt = 0;

			// Same count, long member numbers and result-code layout as the following-members
			// handler.
			StringBuilder.GetIntValue(ref res, ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersReceive (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryFollowers_onMembersReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryFollowersCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryFollowersCB;
		if (callback != null)
		{
			List<long> memberNoList = new List<long>();
			int cnt = 0;

			// Parsed the same way as the other member-list handlers; only the callback type
			// differs.
			StringBuilder.GetIntValue(ref res, ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersReceive (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryMembersRecommended_onMembersReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryMembersRecommendedCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryMembersRecommendedCB;
		if (callback != null)
		{
			List<long> memberNoList = new List<long>();
			int cnt = 0;

			// The count again bounds the loop, and each entry is a long member number.
			StringBuilder.GetIntValue(ref res, ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersReceive (memberNoList, result);

			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}

	/**
	 * Called by Unity plugin.
	**/
	public void hsp_social_queryMembersWithNickname_onMembersReceive(string res)
	{
		int requestId = -1;
		StringBuilder.GetIntValue(ref res, ref requestId);

		HSPSocial.HSPQueryMembersWithNicknameCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryMembersWithNicknameCB;
		if (callback != null)
		{
			List<long> memberNoList = new List<long>();
			int cnt = 0;

			// Same parsing as the other member-list queries: count, that many longs, result code.
			StringBuilder.GetIntValue(ref res, ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				long memberNo = 0;
				StringBuilder.GetLongValue(ref res, ref memberNo);

				memberNoList.Add(memberNo);
			}

			int hspResult = 0;
			StringBuilder.GetIntValue(ref res, ref hspResult);

			HSPResult result = new HSPResult(hspResult);
			callback.OnMembersReceive (memberNoList, result);

			// Unregistered only after the callback returns, as in every handler here.
			HSPCallbackHandler.UnregisterCallback (requestId);
		}
	}
}
