using System;
using System.Collections.Generic;
using EVDANO.Hsp;


/// <summary>
/// Band
/// 
/// 밴드연동을 위한 API 모듈이다.
/// </summary>
public class HSPBand
{
    /// <summary>
    /// HSP member no query callback
    /// </summary>
    public interface HSPBandQueryHSPMemberNosCB
    {
        /// <summary>
        /// HSP member no receive
        /// 
        /// @param memberNoDic			Key : BandId, Value : HSP member no
        /// @param result				Result code
        /// </summary>
        void OnHSPMemberNosReceive(Dictionary<String, Int64> memberNoDic, HSPResult result);
    }

    /// <summary>
    /// HSP BandId query callback
    /// </summary>
    public interface HSPBandQueryBandIDsCB
    {
        /// <summary>
        ///  HSP BandId  receive
        /// 
        /// @param bandIdDic			Key : HSP member no, Value : BandId
        /// @param result				Result code
        /// </summary>
        void OnBandIDsReceive(Dictionary<Int64, String> bandIdDic, HSPResult result);
    }

    /// <summary>
    /// HSP  memberNo query
    /// 
    /// @param bandIds			밴드에서 쓰는 memberNo(문자열포맷)
    /// </summary>
    public static void QueryHSPMemberNos(List<String> bandIds, HSPBandQueryHSPMemberNosCB callback)
    {
        HSPLog.Debug("Query HSP member no");
        // The callback is registered before the list is read, so a null list throws after
        // registration.
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);

        // Band IDs are strings; the copy keeps the list order for the native call.
        String[] bandIdsArr = new String[bandIds.Count];
        int i = 0;
        foreach (String bandId in bandIds)
        {
            bandIdsArr[i++] = bandId;
        }

        // The reply maps each Band ID to an HSP member number.
        HSPUnityPluginController.hsp_band_queryHSPMemberNos(bandIdsArr, callbackNum);
    }

    /// <summary>
    /// HSP bandId query
    /// 
    /// @param HSP member no			밴드에서 쓰지 않는 memberNo
    /// </summary>
    public static void QueryBandIds(List<Int64> memberNos, HSPBandQueryBandIDsCB callback)
    {
        HSPLog.Debug("Query Band ID");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // This is the reverse lookup; the reply maps each HSP member number to its Band ID.
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_band_queryBandIds(memberNosArr, callbackNum);
    }
}
