using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// Achievements
/// 
/// 업적정보를 조회하고 업적을 저장한다.
/// </summary>
public class HSPAchievement : IDisposable
{
    /// <summary>
    /// Load achievement callback interface
    /// </summary>
    public interface HSPLoadAchievementsCB
    {
        /// <summary>
        /// @brief Load achievement callback
        /// 										load achievement 응답

        /// @param achievements                 [OUT] Achievement object list [ array of HSPAchievement 业績オブジェクトリスト ]
        /// @param totalScore                   [OUT] Total score [ 総点  ]
        /// @param totalCount                   [OUT] Total count [ 総個数  ]
        /// @param totalAchievedScore           [OUT] Achieved total score [ 獲得済み業績の総点 ]
        /// @param totalAchievedCount           [OUT] Achieved total count [ 獲得済み業績の総個数 ]
        /// @param result                       [OUT] Result [ 実行結果  ]
        /// @return None
        /// </summary>
        void OnAchievementsLoad(List<HSPAchievement> achievements, System.Int32 totalScore, System.Int32 totalCount,
            System.Int32 totalAchievedScore, System.Int32 totalAchievedCount, HSPResult result);
    }

    /// <summary>
    /// Update achievement callback interface
    /// </summary>
    public interface HSPReportAchievementCB
    {
        /// <summary>
        /// Report achievement callback
        /// 
        /// @param result 							register Result
        /// 
        /// @return None
        /// </summary>
        void OnAchievementReport(HSPResult result);
    }

    /// <summary>
    /// Load achieved info callback interface
    /// </summary>
    public interface HSPLoadAchievedInfoCB
    {
        /// <summary>
        /// Load achieved info callback
        /// 
        /// @param totalAchievedScore				Achieved total Score
        /// @param totalAchievedCount				Achieved total count
        /// @param result 							register Result
        /// 
        /// @return None
        /// </summary>
        void OnAchievedInfoLoad(int totalAchievedScore, int totalAchievedCount, HSPResult result);
    }

    /// <summary>
    /// Handle number that identifies this achievement on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int achievementNum = 0;

    /// <summary>
    ///  creator of HSPAchievement object
    /// </summary>
    /// <param name="achievementNum">		[IN] Achievement user data</param>
    public HSPAchievement(int achievementNum)
    {
        // Only the handle is kept; all fields are read from the plugin on each call, never cached
        // here.
        this.achievementNum = achievementNum;
    }

    /// <summary>
    /// @brief release Achievement memory
    ///                Achievement 연결을 해제한다.
    /// 
    /// @param  None
    /// @return None
    /// </summary>
    public void Dispose()
    {
        // Releases the native object behind the handle, so the getters on this instance should be
        // called only before Dispose.
        HSPUnityPluginController.hsp_global_releaseObject(this.achievementNum);
    }

    /// <summary>
    /// To print achievement info
    /// 
    /// @param None
    /// @return std::string 						업적 정보
    /// </summary>
    public override String ToString()
    {
        // Native strings come back as pointers and are turned into managed strings by
        // Util.GetSystemString; the same applies to the other string getters.
        return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_toString(this.achievementNum));
    }

    /// <summary>
    /// Acquires the id of achievement
    /// 
    /// @param  None
    /// @return std::string 						업적 id
    /// </summary>
    public String GetAchievementID()
    {
		return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_getAchievementID(this.achievementNum));
    }

    /// <summary>
    /// Acquires the title of achievement
    /// 
    /// @param  None
    /// @return std::string 						업적 title
    /// </summary>
    public String GetTitle()
    {
		return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_getTitle(this.achievementNum));
    }

    /// <summary>
    /// Acquires the detail of achievement
    /// 
    /// @param  None
    /// @return std::string 						업적 상세
    /// </summary>
    public String GetDetail()
    {
		return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_getDetail(this.achievementNum));
    }

    /// <summary>
    /// Acquires the point of achievement
    /// 
    /// @param None
    /// @return std::int32_t 						업적 점수
    /// </summary>
    public int GetScore()
    {
        return HSPUnityPluginController.hsp_achievement_getScore(this.achievementNum);
    }

    /// <summary>
    /// Acquires the URL of achieved icon
    /// 
    /// @param  None
    /// @return std::string 						압적 획득시 획득 아이콘 URL
    /// </summary>
    public String GetAchievedIconURL()
    {
		return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_getAchievedIconURL(this.achievementNum));
    }

    /// <summary>
    /// Acquires the URL of unachieved icon
    /// 
    /// @param None
    /// @return std::string 						업적 미획득시 미획득 아이콘 URL
    /// </summary>
    public String GetUnachievedIconURL()
    {
		return Util.GetSystemString(HSPUnityPluginController.hsp_achievement_getUnachievedIconURL(this.achievementNum));
    }

    /// <summary>
    /// Acquires whether achieved or not
    /// 
    /// @param None
    /// @return bool 								업적 획득 여부
    /// </summary>
    public bool IsAchieved()
    {
        return HSPUnityPluginController.hsp_achievement_isAchieved(this.achievementNum);
    }

    /// <summary>
    /// @brief Load achievements
    /// 										업적 목록을 조회한다.
    /// @param gameNo                       [IN]  Game No [ ゲーム番号  ]
    /// @param memberNo                     [IN]  Member No.(if memberNo=0, get my memberNo. ) [  会員番号。(memberNo=0の場合は、自分の会員番号を取得) ]
    /// @param HSPLoadAchievementsCB        [IN]  Load achievement callback [ load achevement応答関数  ]
    /// @return None
    /// </summary>
    public static void LoadAchievements(Int32 gameNo, Int64 memberNo, HSPLoadAchievementsCB callback)
    {
        HSPLog.Debug(string.Format("Load achievements. Member no : [{0}]", memberNo));
        // The callback is registered before the native call, so its number already exists when the
        // response comes back. The registry keeps the callback until then.
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The docs above say memberNo 0 means the current user's own member number.
        HSPUnityPluginController.hsp_achievement_loadAchievements(gameNo, memberNo, callbackNum);
    }

    /// <summary>
    /// @brief Update achievement
    /// 										업적을 저장한다.
    ///  @param achievementId				[IN]  Achievement ID
    ///  @param HSPReportAchievementCB		[IN]  Update achievement callback [ updateAchievement応答関数 ]
    /// @return None
    /// </summary>
    public static void ReportAchievement(String achievementId, HSPReportAchievementCB callback)
    {
        HSPLog.Debug(string.Format("Report achievement. Achievement ID : [{0}]", achievementId));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The result arrives later through the registered callback, not as a return value.
        HSPUnityPluginController.hsp_achievement_reportAchievement(achievementId, callbackNum);
    }

    /// <summary>
    /// Load achieved info
    ///  
    ///  @param None
    ///  @return None
    /// </summary>
    public static void LoadAchievedInfo(Int32 gameNo, Int64 memberNo, HSPLoadAchievedInfoCB callback)
    {
        HSPLog.Debug(string.Format("Load achievement info. Member no : [{0}]", memberNo));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // This returns only the achieved totals, without the per-achievement list.
        HSPUnityPluginController.hsp_achievement_loadAchievedInfo(gameNo, memberNo, callbackNum);
    }
}
