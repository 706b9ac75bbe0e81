/*
 * Turns the reply strings that come back from the native social and mate layer into typed values
 * and hands them to the callback registered for each request. Every handler reads a request id
 * first, looks up the registered callback object under that id and casts it to the type it
 * expects; if that gives null, it returns without reading the rest of the reply. Otherwise it
 * reads the remaining fields in a fixed order: counts are followed by that many items, and an
 * integer error code always comes last. It then builds an HSPResult, logs success or failure in
 * the mate handlers, calls the callback, and only then unregisters the id. The shared state is the
 * callback registry in HSPCallbackHandler, so an exception thrown by a callback leaves that
 * request still registered.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public partial class HSPUnityPluginController : MonoBehaviour {

    #region ** HSPSocial Callback (C->Unity) **

    /// <summary>
    /// Handles the reply listing members who played the game. Layout is request id, count N, N
    /// 64-bit member numbers, error code; e.g. id 7, count 2, two numbers and code 0 give a
    /// two-item list and an HSPResult built from 0.
    /// </summary>
    public void hsp_social_queryMembersPlayedGame_onMembersReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // The request id is read before anything else because it decides which callback, if any,
        // gets the rest of the payload; requestId keeps -1 unless GetIntValue writes it.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // GetCallback returns a plain object, and the as cast yields null both when nothing is
        // registered under requestId and when the registered object is of another callback type.
        HSPSocial.HSPQueryMembersPlayedGameCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryMembersPlayedGameCB;
        // On a null callback the rest of res is never read and UnregisterCallback is not called,
        // so a registration of the wrong type stays in the registry.
        if (callback != null)
        {
            //List<Int64> memberNoList
            int memberNoListLen = 0;
            // The list is created before the count is read, so a count of zero or less still
            // passes an empty list to the callback, never null.
            List<Int64> memberNoList = new List<Int64>();
            // The count has to come off res before the items; it alone tells the loop how many
            // 64-bit values belong to this list.
            StringBuilder.GetIntValue(ref res, ref memberNoListLen);
            for (int i = 0; i < memberNoListLen; i++)
            {
                Int64 memberNo = 0;
                // res is passed by ref on every read, so each call takes the next field in
                // sequence; swapping any two reads would misalign every field after them.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                memberNoList.Add(memberNo);
            }

            //HSPResult result
            int resultErrorCode = 0;
            // The error code sits behind the variable-length list, so it can only be reached once
            // all memberNoListLen numbers have been read.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.OnMembersReceive(memberNoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Same layout as the played-game reply, a count, that many member numbers, then the error
    /// code, but the registered object must be an HSPQueryFollowingMembersPlayedGameCB.
    /// </summary>
    public void hsp_social_queryFollowingMembersPlayedGame_onMembersReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // A callback registered for the other member query fails this cast and is treated as
        // missing, even if requestId matches.
        HSPSocial.HSPQueryFollowingMembersPlayedGameCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryFollowingMembersPlayedGameCB;
        if (callback != null)
        {
            //List<Int64> memberNoList
            int memberNoListLen = 0;
            List<Int64> memberNoList = new List<Int64>();
            // With a count of 0 the loop does not run and the next read is already the error code.
            StringBuilder.GetIntValue(ref res, ref memberNoListLen);
            for (int i = 0; i < memberNoListLen; i++)
            {
                Int64 memberNo = 0;
                StringBuilder.GetLongValue(ref res, ref memberNo);
                memberNoList.Add(memberNo);
            }

            //HSPResult result
            int resultErrorCode = 0;
            // Read last, after exactly memberNoListLen long values; a count that disagrees with
            // the payload would make this read pick up the wrong field.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.OnMembersReceive(memberNoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Reads two separate length-prefixed lists, idps as 64-bit values and memberIDs as strings,
    /// then the error code. Each list has its own count, so the code does not make them equal in
    /// length; counts 2 and 1 give lists of 2 and 1.
    /// </summary>
    public void hsp_social_queryFollowingMemberIDs_onMemberIDsReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // As in every handler here, the id is the first field and is consumed before the lookup.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Only an HSPQueryFollowingMemberIDsCB registered under this id receives the two lists.
        HSPSocial.HSPQueryFollowingMemberIDsCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryFollowingMemberIDsCB;
        if (callback != null)
        {
            //List<Int64> idps
            int idpsLen = 0;
            List<Int64> idps = new List<Int64>();
            // This first count covers only idps; the memberIDs count follows after all idps
            // values.
            StringBuilder.GetIntValue(ref res, ref idpsLen);
            for (int i = 0; i < idpsLen; i++)
            {
                Int64 idp = 0;
                StringBuilder.GetLongValue(ref res, ref idp);
                idps.Add(idp);
            }

            //List<string> memberIDs
            int memberIDsLen = 0;
            List<string> memberIDs = new List<string>();
            // The second count can only be reached after all idpsLen long values, so it depends on
            // the first count being right.
            StringBuilder.GetIntValue(ref res, ref memberIDsLen);
            for (int i = 0; i < memberIDsLen; i++)
            {
                // memberID starts as null and is added as whatever GetStringValue leaves in it.
                string memberID = null;
                StringBuilder.GetStringValue(ref res, ref memberID);
                memberIDs.Add(memberID);
            }

            //HSPResult result
            int resultErrorCode = 0;
            // Error code comes after both lists.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.OnMemberIDsReceive(idps, memberIDs, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// The SMS reply carries nothing but the request id and the error code, so the callback gets
    /// only an HSPResult.
    /// </summary>
    public void hsp_social_sendRecommendingSMS_onSMSSend(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // The id must belong to an HSPSendRecommendingSMSCB; any other registration is skipped.
        HSPSocial.HSPSendRecommendingSMSCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPSendRecommendingSMSCB;
        if (callback != null)
        {
            //HSPResult result
            int resultErrorCode = 0;
            // With no list before it, the error code is the second field of the reply.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.OnSMSSend(result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Same two-field layout as the SMS reply, request id then error code, but the lookup expects
    /// an HSPSendRecommendingEmailCB.
    /// </summary>
    public void hsp_social_sendRecommendingEmail_onEmailSend(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // An SMS callback under the same id would fail this cast and be left registered.
        HSPSocial.HSPSendRecommendingEmailCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPSendRecommendingEmailCB;
        if (callback != null)
        {
            //HSPResult result
            int resultErrorCode = 0;
            // Error code is the only field after the id.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.OnEmailSend(result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Builds a string-to-Int64 map: count N, then N pairs, each a string key followed by a long
    /// value, then the error code; e.g. count 2 gives two pairs read as string, long, string, long.
    /// </summary>
    public void hsp_social_queryHSPMemberNos_onHSPMemberNosReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // The map is only built when an HSPQueryHSPMemberNosCB is registered under this id.
        HSPSocial.HSPQueryHSPMemberNosCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryHSPMemberNosCB;
        if (callback != null)
        {
            //Dictionary<string, Int64> hspMemberList
            int hspMemberListLen = 0;
            // An empty Dictionary is passed on when the count is zero or less.
            Dictionary<string, Int64> hspMemberList = new Dictionary<string, Int64>();
            // N counts pairs, not single fields, so each iteration consumes two values from res.
            StringBuilder.GetIntValue(ref res, ref hspMemberListLen);
            for (int i = 0; i < hspMemberListLen; i++)
            {
                // usn starts as an empty string rather than null before the read fills it.
                string usn = string.Empty;
                Int64 member = 0;
                // Within a pair the string key is read before the long value; the mirrored idp map
                // below uses the opposite order.
                StringBuilder.GetStringValue(ref res, ref usn);
                StringBuilder.GetLongValue(ref res, ref member);
                // Dictionary.Add throws ArgumentException on a repeated key, so a payload that
                // lists the same usn twice ends the handler here, before the callback runs and
                // before the id is unregistered.
                hspMemberList.Add(usn, member);
            }

            //HSPResult result
            int resultErrorCode = 0;
            // Read only after all pairs are consumed.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.onHSPMemberNosReceive(hspMemberList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Builds the opposite kind of map, Int64 keys to string values: count N, then N pairs each
    /// read as long first and string second, then the error code.
    /// </summary>
    public void hsp_social_queryIdpIds_onOauthIDsReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // The callback must be an HSPQueryIdpIdsCB registered under requestId.
        HSPSocial.HSPQueryIdpIdsCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPQueryIdpIdsCB;
        if (callback != null)
        {
            //Dictionary<Int64, string> idpIdList
            int idpIdListLen = 0;
            // Keys here are 64-bit idp values, values are strings.
            Dictionary<Int64, string> idpIdList = new Dictionary<Int64, string>();
            StringBuilder.GetIntValue(ref res, ref idpIdListLen);
            for (int i = 0; i < idpIdListLen; i++)
            {
                Int64 idp = 0;
                string idpId = string.Empty;
                // The long key comes first in each pair; reading the string first would misread
                // every pair after it.
                StringBuilder.GetLongValue(ref res, ref idp);
                StringBuilder.GetStringValue(ref res, ref idpId);
                // As with the member-number map, a repeated idp key makes Add throw before the
                // callback is reached.
                idpIdList.Add(idp, idpId);
            }

            //HSPResult result
            int resultErrorCode = 0;
            // Error code follows the last pair.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            //result
            callback.onOauthIDsReceive(idpIdList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Friends reply: count N, then N integer handles, then the error code. Each handle becomes one
    /// SocialFriendProfile, and no other per-friend fields are read.
    /// </summary>
    public void hsp_social_loadFriends_onCompletion(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // An HSPLoadFriendsCB must be registered under the id.
        HSPSocial.HSPLoadFriendsCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPSocial.HSPLoadFriendsCB;
        if (callback != null)
        {
            //List<SocialFriendProfile> friendInfoList
            List<SocialFriendProfile> friendInfoList = new List<SocialFriendProfile>();
            // resultErrorCode is declared up front but filled only after the loop, once every
            // handle has been read.
            int friendInfoListCount = 0;
            int resultErrorCode = 0;
            // The count decides how many single ints are taken from res as handles.
            StringBuilder.GetIntValue(ref res, ref friendInfoListCount);
            for (int i = 0; i < friendInfoListCount; ++i)
            {
                int resultProfileHandle = 0;
                // Each friend costs exactly one int from res; SocialFriendProfile is built from
                // that handle alone.
                StringBuilder.GetIntValue(ref res, ref resultProfileHandle);
                // The handle is passed straight to the constructor; nothing here checks it.
                SocialFriendProfile friendInfo = new SocialFriendProfile(resultProfileHandle);
                friendInfoList.Add(friendInfo);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Built from the code read right after the last handle.
            HSPResult result = new HSPResult(resultErrorCode);

            // The success check only picks the log line; the callback below gets the same list and
            // result either way.
            if (result.IsSuccess())
            {
                HSPLog.Debug("Load friends success");
                // Logs the count read from the payload, which equals friendInfoList.Count whenever
                // that count is not negative, since the loop adds one profile per step.
                HSPLog.Debug(string.Format("Friends count : {0}", friendInfoListCount));
            }
            else
            {
                // If GetCode returns an integer, {0:x} prints it as lowercase hex, so 255 shows as
                // ff.
                HSPLog.Debug(string.Format("Failed to load friends. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.onCompletion(friendInfoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    #endregion

    #region ** HSPMate Callback (C->Unity) **
    /// <summary>
    /// Propose-mates reply: count N, then N records of member number, opponent member number and an
    /// int result type, then the error code. The six handlers from here through block mates share
    /// this exact layout and callback type.
    /// </summary>
    public void hsp_amigo_proposeMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // All six relation handlers expect HSPAmigoRelationResultCB, so the cast cannot tell them
        // apart; only requestId ties a reply to its request.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            // resultErrorCode is read only after every record has been consumed.
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // N counts records of three fields each, not single values.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                // Fresh locals per record give each object its own values; nothing carries over
                // between iterations.
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // Per record the reads go long, long, int; e.g. 10, 20, 1 yields MemberNo 10,
                // OpponentMemberNo 20 and Result cast from 1.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                // The int is cast to RelationResultType without a range check; C# lets an enum
                // hold a number no member names, so an unknown code is passed on as that number.
                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                // Records keep the order they have in the payload.
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // The error code follows the last record.
            HSPResult result = new HSPResult(resultErrorCode);

            // Branching affects only logging; the callback always receives the list and result.
            if (result.IsSuccess())
            {
                HSPLog.Debug("Propose mates success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to propose mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Accept-mates reply, same record layout as the propose reply: count, then member number,
    /// opponent member number and result type per record, then the error code.
    /// </summary>
    public void hsp_amigo_acceptMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Same callback type as the other relation handlers; requestId alone picks the right one.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // Count of three-field records.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // Member number, then opponent member number, then result type, in that order.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                // The result type is cast to the enum as read, with no check.
                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Error code closes the reply.
            HSPResult result = new HSPResult(resultErrorCode);

            // Only the log text differs from the propose handler.
            if (result.IsSuccess())
            {
                HSPLog.Debug("Accept mates success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to accept mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Reject-mates reply, parsed exactly as the propose and accept replies.
    /// </summary>
    public void hsp_amigo_rejectMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Expects HSPAmigoRelationResultCB like the other relation handlers.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // A count of zero gives an empty list, and the next field read is the error code.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // Each record consumes two longs and one int.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Read after the last record.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Reject mates success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to reject mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Dismiss-mates reply, same three-field records and trailing error code as the other relation
    /// replies.
    /// </summary>
    public void hsp_amigo_dismissMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // The id must map to an HSPAmigoRelationResultCB.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // Number of relation records that follow.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // Field order within each record is fixed: long, long, int.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Error code after all records.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Dismiss mates success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to dismiss mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Reply to deleting a mates proposal; same relation-record layout as the other relation
    /// handlers.
    /// </summary>
    public void hsp_amigo_deleteMatesProposal_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Shares its callback type with the other relation handlers.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // Count of records.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // Three reads per record, in the same order as the other relation handlers.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Error code last.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Delete mates proposal success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to delete mates proposal. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Block-mates reply, the last handler using the shared relation-record layout.
    /// </summary>
    public void hsp_amigo_blockMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Same HSPAmigoRelationResultCB lookup as the five handlers before it.
        HSPAmigo.HSPAmigoRelationResultCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationResultCB;
        if (callback != null)
        {
            //HSPAmigoRelationResult[] amigoRelationResultList
            List<HSPAmigo.HSPAmigoRelationResult> amigoRelationResultList = new List<HSPAmigo.HSPAmigoRelationResult>();
            int amigoRelationResultListCount = 0;
            int resultErrorCode = 0;
            // Count of three-field records.
            StringBuilder.GetIntValue(ref res, ref amigoRelationResultListCount);
            for (int i = 0; i < amigoRelationResultListCount; ++i)
            {
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int resultType = 0;

                // long, long, int per record.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                StringBuilder.GetIntValue(ref res, ref resultType);

                HSPAmigo.HSPAmigoRelationResult amigoRelationResult = new HSPAmigo.HSPAmigoRelationResult()
                {
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Result = (HSPAmigo.RelationResultType)resultType
                };
                amigoRelationResultList.Add(amigoRelationResult);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Error code follows the records.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Block mates success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to block mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationResultList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Proposed-mates count reply: one 64-bit count with no list after it, then the error code.
    /// </summary>
    public void hsp_amigo_queryProposedMatesCount_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // The id comes first as in every other reply.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // HSPAmigoMatesCountCB is shared with the amigo-mates and blocking-members count handlers.
        HSPAmigo.HSPAmigoMatesCountCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCountCB;
        if (callback != null)
        {
            // Int64 matesCount
            Int64 matesCount = 0;
            // This count is read as Int64, unlike the Int32 length prefixes of the list replies.
            StringBuilder.GetLongValue(ref res, ref matesCount);

            // HSPResult result
            int resultErrorCode = 0;
            // Second and last field after the id.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // The count is passed to the callback whether or not the result reports success.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query proposed mates count success");
                HSPLog.Debug(string.Format("Proposed mates count : {0}", matesCount));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query amigo mates count. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(matesCount, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// The reply carries memberNoListLen member numbers.
    /// </summary>
    public void hsp_amigo_queryProposedMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id is read before the lookup, as in every reply.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // HSPAmigoMatesCB is shared with the amigo-mates and blocking-members list handlers, so
        // requestId is what tells them apart.
        HSPAmigo.HSPAmigoMatesCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCB;
        if (callback != null)
        {
            //Int64[] memberNoList
            List<Int64> memberNoList = new List<Int64>();
            // Starts at 0 and holds whatever the first GetIntValue writes.
            int memberNoListLen = 0;

            // The length prefix is an int; each entry after it is a long.
            StringBuilder.GetIntValue(ref res, ref memberNoListLen);
            for (int i = 0; i < memberNoListLen; ++i)
            {
                Int64 memberNo = 0;
                StringBuilder.GetLongValue(ref res, ref memberNo);
                // Member numbers keep their payload order.
                memberNoList.Add(memberNo);
            }

            // HSPResult result
            int resultErrorCode = 0;
            // Error code follows the last member number.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query proposed mates success");
                // Logs the length read from the payload, not memberNoList.Count.
                HSPLog.Debug(string.Format("Member no count : {0}", memberNoListLen));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query proposed mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(memberNoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Amigo-mates count reply, same layout as the proposed-mates count: one long, then the error
    /// code.
    /// </summary>
    public void hsp_amigo_queryAmigoMatesCount_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Read first to find the callback.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Uses the same HSPAmigoMatesCountCB type as the other count handlers.
        HSPAmigo.HSPAmigoMatesCountCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCountCB;
        if (callback != null)
        {
            // Int64 matesCount
            Int64 matesCount = 0;
            // A single 64-bit value with no length prefix.
            StringBuilder.GetLongValue(ref res, ref matesCount);

            // HSPResult result
            int resultErrorCode = 0;
            // Error code after the count.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query amigo mates count success");
                HSPLog.Debug(string.Format("Amigo mates count : {0}", matesCount));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query amigo mates count. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(matesCount, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Amigo-mates list reply, same layout as the proposed-mates list: int length, that many longs,
    /// error code.
    /// </summary>
    public void hsp_amigo_queryAmigoMates_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Same HSPAmigoMatesCB type as the other member-list handlers.
        HSPAmigo.HSPAmigoMatesCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCB;
        if (callback != null)
        {
            //Int64[] memberNoList
            List<Int64> memberNoList = new List<Int64>();
            int memberNoListLen = 0;

            // Number of member numbers that follow.
            StringBuilder.GetIntValue(ref res, ref memberNoListLen);
            for (int i = 0; i < memberNoListLen; ++i)
            {
                Int64 memberNo = 0;
                // Each entry is one long.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                memberNoList.Add(memberNo);
            }

            // HSPResult result
            int resultErrorCode = 0;
            // Read after all entries.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query amigo mates success");
                HSPLog.Debug(string.Format("Member no count : {0}", memberNoListLen));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query amigo mates. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(memberNoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    /// <summary>
    /// Blocking-members count reply: one long, then the error code, delivered through the shared
    /// count callback type.
    /// </summary>
    public void hsp_amigo_queryAmigoBlockingMembersCount_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // A blocking-members count goes to an HSPAmigoMatesCountCB, the same type the mates count
        // handlers use.
        HSPAmigo.HSPAmigoMatesCountCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCountCB;
        if (callback != null)
        {
            // Int64 blockingMembersCount
            Int64 blockingMembersCount = 0;
            // The count is an Int64, not a length prefix; no list follows it.
            StringBuilder.GetLongValue(ref res, ref blockingMembersCount);

            // HSPResult result
            int resultErrorCode = 0;
            // Error code last.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query amigo blocking members count success");
                HSPLog.Debug(string.Format("Amigo blocking members count : {0}", blockingMembersCount));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query amigo blocking members count. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(blockingMembersCount, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Blocking-members list reply: int length, that many long member numbers, then the error code,
    /// handed to the same HSPAmigoMatesCB type as the mate lists.
    /// </summary>
    public void hsp_amigo_queryAmigoBlockingMembers_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Same callback type as the mate-list handlers.
        HSPAmigo.HSPAmigoMatesCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoMatesCB;
        if (callback != null)
        {
            //Int64[] blockingMembers
            List<Int64> blockingMembers = new List<Int64>();
            // blockingMembersNum holds the length prefix.
            int blockingMembersNum = 0;

            // Length of the list that follows.
            StringBuilder.GetIntValue(ref res, ref blockingMembersNum);
            for (int i = 0; i < blockingMembersNum; ++i)
            {
                Int64 memberNo = 0;
                // Each blocking member is one long.
                StringBuilder.GetLongValue(ref res, ref memberNo);
                blockingMembers.Add(memberNo);
            }

            // HSPResult result
            int resultErrorCode = 0;
            // Error code after the list.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query amigo blocking members success");
                HSPLog.Debug(string.Format("Member no count : {0}", blockingMembersNum));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query amigo blocking members. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(blockingMembers, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Relations reply: count N, then N records of seven fields read as string, long, long, int,
    /// long, string, string, then the error code.
    /// </summary>
    public void hsp_amigo_queryRelations_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Only an HSPAmigoRelationsCB receives these records.
        HSPAmigo.HSPAmigoRelationsCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoRelationsCB;
        if (callback != null)
        {
            //HSPAmigoRelationInfo[] amigoRelationInfoList
            List<HSPAmigo.HSPAmigoRelationInfo> amigoRelationInfoList = new List<HSPAmigo.HSPAmigoRelationInfo>();
            int amigoRelationInfoListCount = 0;
            int resultErrorCode = 0;
            // N counts seven-field records.
            StringBuilder.GetIntValue(ref res, ref amigoRelationInfoListCount);
            for (int i = 0; i < amigoRelationInfoListCount; ++i)
            {
                // The three string fields start as null and are stored as GetStringValue leaves
                // them.
                string groupId = null;
                Int64 memberNo = 0;
                Int64 opponentMemberNo = 0;
                int code = 0;
                Int64 socialPoint = 0;
                string extraData = null;
                string regDate = null;

                // The order here is the record layout; moving one read shifts every later field in
                // the record and in all later records.
                StringBuilder.GetStringValue(ref res, ref groupId);
                StringBuilder.GetLongValue(ref res, ref memberNo);
                StringBuilder.GetLongValue(ref res, ref opponentMemberNo);
                // The relation code is the only int inside the record; all other numbers are
                // longs.
                StringBuilder.GetIntValue(ref res, ref code);
                StringBuilder.GetLongValue(ref res, ref socialPoint);
                StringBuilder.GetStringValue(ref res, ref extraData);
                // regDate stays a string; no date parsing happens here.
                StringBuilder.GetStringValue(ref res, ref regDate);

                // code is cast to RelationCode without a range check, so an unnamed number passes
                // through unchanged.
                HSPAmigo.HSPAmigoRelationInfo amigoRelationInfo = new HSPAmigo.HSPAmigoRelationInfo()
                {
                    GroudId = groupId,
                    MemberNo = memberNo,
                    OpponentMemberNo = opponentMemberNo,
                    Code = (HSPAmigo.RelationCode)code,
                    SocialPoint = socialPoint,
                    ExtraData = extraData,
                    RegDate = regDate
                };

                // Records keep payload order.
                amigoRelationInfoList.Add(amigoRelationInfo);
            }

            //HSPResult result
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            // Error code after the last record.
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                HSPLog.Debug("Query relations success");
                // Logs the count from the payload.
                HSPLog.Debug(string.Format("Relation info count : {0}", amigoRelationInfoListCount));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query relations. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(amigoRelationInfoList, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Set-social-point reply carries only the request id and the error code.
    /// </summary>
    public void hsp_amigo_requestSetSocialPoint_onResult(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // The callback type is HSPAmigoCB, whose OnResult gets only the HSPResult.
        HSPAmigo.HSPAmigoCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoCB;
        if (callback != null)
        {
            //HSPResult result
            int resultErrorCode = 0;
            // The only field after the id.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                // Logging only; OnResult runs in both branches.
                HSPLog.Debug("Set social point success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to set social point. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnResult(result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }
    /// <summary>
    /// Social-point query reply: one long point value, then the error code.
    /// </summary>
    public void hsp_amigo_querySocialPoint_onReceive(string res)
    {
        //Int32 requestId
        int requestId = -1;
        // Request id first.
        StringBuilder.GetIntValue(ref res, ref requestId);

        // Expects an HSPAmigoQuerySocialPointCB.
        HSPAmigo.HSPAmigoQuerySocialPointCB callback = HSPCallbackHandler.GetCallback(requestId) as HSPAmigo.HSPAmigoQuerySocialPointCB;
        if (callback != null)
        {
            // Int64 socialPoint
            Int64 socialPoint = 0;
            // The point value is a 64-bit integer read before the error code.
            StringBuilder.GetLongValue(ref res, ref socialPoint);

            // HSPResult result
            int resultErrorCode = 0;
            // Error code last.
            StringBuilder.GetIntValue(ref res, ref resultErrorCode);
            HSPResult result = new HSPResult(resultErrorCode);

            if (result.IsSuccess())
            {
                // The point value is not logged, unlike the counts in the other query handlers.
                HSPLog.Debug("Query social point success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query social point. Err code : {0:x}", result.GetCode()));
            }

            //result
            callback.OnReceive(socialPoint, result);

            //remove callback
            HSPCallbackHandler.UnregisterCallback(requestId);
        }
    }

    #endregion

}
