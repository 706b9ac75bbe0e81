using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// A score in a ranking
/// </summary>
public class HSPScore : IDisposable
{
    /// <summary>
    /// Handle number that identifies this object on the native side; every getter passes it to
    /// the plugin.
    /// </summary>
    int scoreNum = 0;

    public HSPScore(int scoreNum)
    {
        this.scoreNum = scoreNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.scoreNum);
    }

    /// <summary>
    /// To print score info
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_score_toString(this.scoreNum));
    }

    /// <summary>
    /// Acquires the score
    /// </summary>
    public double GetScore()
    {
        return HSPUnityPluginController.hsp_score_getScore(this.scoreNum);
    }

    /// <summary>
    /// Acquires the grade (place in the ranking)
    /// </summary>
    public int GetGrade()
    {
        return HSPUnityPluginController.hsp_score_getGrade(this.scoreNum);
    }

    /// <summary>
    /// Acquires the change of the grade
    /// </summary>
    public int GetChangeGrade()
    {
        return HSPUnityPluginController.hsp_score_getChangeGrade(this.scoreNum);
    }

    /// <summary>
    /// Acquires the member no of the score's owner
    /// </summary>
    public long GetMemberNo()
    {
        return HSPUnityPluginController.hsp_score_getMemberNo(this.scoreNum);
    }

    /// <summary>
    /// Acquires the extra data reported with the score
    /// </summary>
    public String GetExtraData()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_score_getExtraData(this.scoreNum));
    }
}
