/*
 * Maps between Kakao ids and HSP member numbers in both directions. Each query copies its list
 * into an array, registers the callback for an id, and passes both to the native call. Answers
 * come back as dictionaries through the two callback interfaces: string keys for member numbers,
 * and Int64 keys for Kakao ids.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;

public class HSPKakao
{

	public interface HSPQueryHSPMemberNosCB
	{
		/// Invoked on success of HSPKakao.QueryHSPMemberNos.
		///
		/// <param name="memberNoDic">The memberNo dictionary. The key is kakaoID.</param>
		void onHSPMemberNosReceive(Dictionary<string, Int64> memberNoDic, HSPResult result);

	}

	public interface HSPQueryKakaoIDsCB
	{
		void OnKakaoIDsReceive(Dictionary<Int64, String> kakaoIdDic, HSPResult result);
	}

	public HSPKakao ()
	{
	}

	public static void QueryHSPMemberNos (List<String> kakaoIds, HSPQueryHSPMemberNosCB callback)
	{
		HSPLog.Debug ("Query HSP member no", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
			

		// Keeps list order and length. Null or duplicate ids are copied as they are, so ["a", "a"]
		// gives two entries.
		String[] strKakaoIds = new String[kakaoIds.Count];
		int arrayIndex = 0;
		foreach (String kakaoId in kakaoIds) {
			strKakaoIds [arrayIndex] = kakaoId;
			arrayIndex++;
		}

		HSPUnityPluginController.hsp_kakao_queryHSPMemberNos (strKakaoIds, methodCallId);
	}

	public static void QueryKakaoIds (List<Int64> memberNos, HSPQueryKakaoIDsCB callback)
	{
		HSPLog.Debug ("Query Kakao ID", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);

		// Same copy as the id array, so an empty list sends a zero-length array.
		Int64[] memberNoArray = new Int64[memberNos.Count];
		int arrayIndex = 0;
		foreach (Int64 memberNo in memberNos) {
			memberNoArray [arrayIndex] = memberNo;
			arrayIndex++;
		}
		HSPUnityPluginController.hsp_kakao_queryKakaoIds (memberNoArray, methodCallId);
	}
}
