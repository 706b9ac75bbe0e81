using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// Amigo
/// 
/// 친구 정보에 대한 관리를 한다.
/// </summary>
public class HSPAmigo
{
    /// <summary>
    /// Social point type
    /// </summary>
    public enum SocialPointType
    {
        /// <summary>
        /// add social point
        /// </summary>
        SOCIAL_POINT_ADD = 0,

        // ADD SOCIAL POINT

        /// <summary>
        /// update social point
        /// </summary>
        SOCIAL_POINT_UPDATE = 1
        // UPDATE SOCIAL POINT
    }

    /// <summary>
    /// @brief Relation code
    ///			관계코드
    /// </summary>
    public enum RelationCode
    {
        /// <summary>
        /// relation mate
        /// </summary>
        RELATION_MATE = 0,

        /// <summary>
        /// relation mate proposed
        /// </summary>
        RELATION_MATE_PROPOSED = 1,

        /// <summary>
        /// relation mate proposal block
        /// </summary>
        RELATION_MATE_PROPOSAL_BLOCK = 2,

        /// <summary>
        /// relation mate block
        /// </summary>
        RELATION_MATE_BLOCK = 3,

        /// <summary>
        /// relation none
        /// </summary>
        RELATION_NONE = 4
    }

    /// <summary>
    /// @brief Relation result type
    ///			관계 수행 결과
    /// </summary>
    public enum RelationResultType
    {
        /// <summary>
        /// success
        /// </summary>
        RESULT_SUCCESS = 0,

        /// <summary>
        /// system error
        /// </summary>
        RESULT_SYSTEM_ERROR = 1,

        /// <summary>
        /// already accepted
        /// </summary>
        RESULT_ALREADY_ACCEPTED = 2,

        /// <summary>
        /// already requested
        /// </summary>
        RESULT_ALREADY_REQUESTED = 3,

        /// <summary>
        /// already blocked
        /// </summary>
        RESULT_ALREADY_BLOCKED = 4,

        /// <summary>
        /// already mate
        /// </summary>
        RESULT_ALREADY_MATE = 5,

        /// <summary>
        /// no mate
        /// </summary>
        RESULT_NO_MATE = 6
    }

    /// <summary>
    /// @brief Following type
    /// </summary>
    public enum FollowingType
    {
        /// <summary>
        /// follower
        /// </summary>
        FOLLOWER = 0,

        /// <summary>
        /// followee
        /// </summary>
        FOLLOWEE = 1,

        /// <summary>
        /// mutual follow
        /// </summary>
        MUTUAL_FOLLOW = 2
    }

    /// <summary>
    /// @brief Amigo result callback interface
    ///		AmigoResult 응답 처리를 위한 인터페이스
    /// </summary>
    public interface HSPAmigoCB
    {
        /// <summary>
        /// @brief Amigo result callback
        ///				Amigo callback 응답(콜백방식)
        /// @param result					[OUT] Result code
        /// 										결과코드
        /// @return None
        /// </summary>
        void OnResult(HSPResult result);
    }

    /// <summary>
    /// @brief Amigo relation result callback interface
    ///			AmigoRelationResult 응답 처리를 위한 인터페이스
    /// </summary>
    public interface HSPAmigoRelationResultCB
    {
        /// <summary>
        /// @brief Amigo relation result callback
        /// 			AmigoRelationResult callback 응답(콜백방식)
        /// @param relationResultList				[OUT] Relation Result List  List객체 \n
        /// 										관계 수행 결과 리스트
        /// @param result                    [OUT] Result code \n
        /// 										결과코드
        /// @return None
        /// </summary>
        void OnReceive(List<HSPAmigoRelationResult> relationResultList, HSPResult result);
    }

    /// <summary>
    /// @brief Amigo member nos callback interface
    ///			관계(Mates, Proposed, Block) 리스트 받기 응답처리를 위한 인터페이스
    /// </summary>
    public interface HSPAmigoMatesCB
    {
        /// <summary>
        /// @brief Amigo member nos callback
        /// 			관계(Mates, Proposed, Block) 리스트 받기 응답 Callback(콜백방식)
        /// @param memberNos 					[OUT] Member No table \n
        /// 										맴버넘버 목록
        /// @param result                       [OUT] Result \n
        /// 										결과 코드
        /// @return None
        /// </summary>
        void OnReceive(List<Int64> memberNos, HSPResult result);
    }

    /// <summary>
    /// @brief Amigo count callback interface
    ///			관계(Mates, Propose, Block) 개수 확인을 위한 처리를 위한 인터페이스
    /// </summary>
    public interface HSPAmigoMatesCountCB
    {
        /// <summary>
        /// @brief Amigo count callback
        /// 			관계(Mates, Propose, Block) 개수 확인에 대한 응답 (콜백방식)
        /// @param count						[OUT] Count
        /// 										관계 수
        /// @param result                       [OUT] Result \n
        /// 										결과 코드
        /// @return None
        /// </summary>
        void OnReceive(Int64 count, HSPResult result);
    }

    /// <summary>
    /// @brief Query extra data callback interface
    ///			추가데이타 조회 응답 인터페이스
    /// </summary>
    public interface HSPAmigoQueryExtraDataCB
    {
        /// <summary>
        /// @brief Query extra data callback
        /// @param extraData					[OUT] Extra data \n
        /// 										추가 데이터
        /// @param result						[OUT] Result \n
        /// 										결과 코드
        /// @return None
        /// </summary>
        void OnReceive(String extraData, HSPResult result);
    }

    /// <summary>
    /// @brief Query social point callback interface
    ///			소셜 포인트 조회 응답 인터페이스
    /// </summary>
    public interface HSPAmigoQuerySocialPointCB
    {
        /// <summary>
        /// @brief Query social point callback
        /// @param socialPoint					[OUT] Social point \n
        /// 										소셜 포인트
        /// @param result						[OUT] Result \n
        /// 										결과 코드
        /// @return None
        /// </summary>
        void OnReceive(Int64 socialPoint, HSPResult result);
    }

    /// <summary>
    /// @brief Amigo relations callback interface
    ///			관계데이타 처리를 위한 응답 인터페이스
    /// </summary>
    public interface HSPAmigoRelationsCB
    {
        /// <summary>
        /// @brief Amigo relations callback
        /// 			관계데이타 처리를 위한 응답 (콜백방식)
        /// @param relationInfo					[OUT] Relation infos( std::vector<HSPAmigoRelationInfo> ) \n
        /// 										관계 정보
        /// @param result						[OUT] Result \n
        /// 										결과 코드
        /// @return None
        /// </summary>
        void OnReceive(List<HSPAmigoRelationInfo> relationInfos, HSPResult result);
    }

    /// <summary>
    /// @brief Set social point
    ///		소셜 포인트 적립(항목응답)
    /// 
    /// @param type                         [IN] Social point type \n
    /// 										소셜 포인트 타입 \n
    ///                                      - HNInfoDB::ADD_SOCIAL_POINT 추가
    ///                                      - HNInfoDB::UPDATE_SOCIAL_POINT 갱신  
    /// @param memberNo                     [IN] Member no \n
    /// 										회원번호
    /// @param socialPoint                  [IN] Social point  \n
    /// 										소설 포인트
    /// @param callback                  addPointHspEventListener \n
    /// 										이벤트 리스너 함수
    /// @return None
    /// </summary>
    public static void RequestSetSocialPoint(SocialPointType type, Int64 memberNo, Int64 socialPoint, HSPAmigoCB callback)
    {
        HSPLog.Debug(string.Format("Set social point. Type : {0}, Member no : {1}, Point : {2}", type, memberNo, socialPoint));
        // Every request in this class registers its callback first and passes the number to the
        // plugin. The answer arrives asynchronously through that number.
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The enum is passed as its int value, so SOCIAL_POINT_ADD is 0 and SOCIAL_POINT_UPDATE is
        // 1; renumbering the enum changes what the plugin receives.
        HSPUnityPluginController.hsp_amigo_requestSetSocialPoint((int)type, memberNo, socialPoint, callbackNum);
    }


    /// <summary>
    /// @brief Query social point
    ///			소셜 포인트 조회(항목응답)
    /// 
    /// @param memberNo                     [IN] Member no  \n
    /// 										회원번호
    /// @param callback                     [IN] getPointHspEventListener  \n
    /// 										소셜 포인트 조회 응답 핸들러 리스너 함수
    /// @return None
    /// </summary>
    public static void QuerySocialPoint(Int64 memberNo, HSPAmigoQuerySocialPointCB callback)
    {
        HSPLog.Debug(string.Format("Query social point. Member no : {0}", memberNo));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_amigo_querySocialPoint(memberNo, callbackNum);
    }

    /// <summary>
    /// @brief Set extra data
    /// 		추가데이타 적립
    /// 
    /// @param memberNo                     [IN] Member No. (That calls this must be a head of Mates.)  \n
    /// 										맴버넘버 (이 함수를 호출이 메이트의 핵심이어야 합니다.)
    /// @param extraData                    [IN] Extra data \n
    /// 										추가 데이터
    /// @param callback            			[IN] extraDataHspEventListener \n
    /// 										추가데이타 처리를 하기 위한 인터페이스
    /// @return None
    /// </summary>
    public static void RequestSetExtraData(Int64 memberNo, String extraData, HSPAmigoCB callback)
    {
        HSPLog.Debug(string.Format("Set extra data. Member no : {0}, Extra data : {1}", memberNo, extraData));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The extra data string is also written to the debug log above as it is.
        HSPUnityPluginController.hsp_amigo_requestSetExtraData(memberNo, extraData, callbackNum);
    }

    /// <summary>
    /// @brief Query extra data(paramType: extra data).
    /// 		추가데이타 조회
    /// 
    /// @param memberNo                     [IN] Member No.  \n
    /// 										회원번호
    /// @param callback             [IN] extraDataHspEventListener \n
    ///					                            추가데이타 응답 핸들러 리스너 함수
    /// @return None
    /// </summary>
    public static void QueryExtraData(Int64 memberNo, HSPAmigoQueryExtraDataCB callback)
    {
        HSPLog.Debug(string.Format("Query extra data. Member no : {0}", memberNo));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_amigo_queryExtraData(memberNo, callbackNum);
    }
    /// <summary>
    /// @brief Query relations all 	
    /// 		다수의 멤버넘버를 통하여 관계조회
    /// @param memberNos  					[IN] member No table \n
    ///	 										회원번호 리스트
    /// @param callback 					[IN] queryRelationAllHspEventListener \n
    /// 										관계조회 처리를 위한 인터페이스
    /// @return None
    /// </summary>
    public static void QueryRelationsAll(List<Int64> memberNos, HSPAmigoRelationsCB callback)
    {
        HSPLog.Debug("Query relation all");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        
		// The plugin takes a plain array, so the list is copied in order. An empty list sends an
		// empty array; a null list throws at memberNos.Count after the callback is already
		// registered.
		Int64[] memberNosArr = new Int64[memberNos.Count];
		int i = 0;
		foreach (Int64 memberNo in memberNos) {
			memberNosArr [i++] = memberNo;
		}
        
        HSPUnityPluginController.hsp_amigo_queryRelationsAll(memberNosArr, callbackNum);
    }

    /// <summary>
    /// @brief Request set followers
    /// 		Proposed의 Mate 요청(이벤트응답)
    /// @param  memberNos                   [IN] Member No table  \n
    /// 										회원번호
    /// @param  callback                    [IN] requestSetFollowersHspEventListener  \n
    /// 										follower설정
    /// @return None
    /// </summary>
    public static void RequestSetFollowers(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Set followers");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The same list-to-array copy as in QueryRelationsAll, keeping the order. For example, the
        // list [5, 9] becomes the array {5, 9}.
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_requestSetFollowers(memberNosArr, callbackNum);
    }

    /// <summary>
    /// Dismiss followers
    /// 		Follower해제(이벤트 방식)
    /// @param memberNos                    [IN] Member No table \n
    /// 										회원번호
    /// @param callback                     [IN] dismissFollowersHspEventListener \n
    /// 										follower해제
    /// @return None
    /// </summary>
    public static void DismissFollowers(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Dismiss followers");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_dismissFollowers(memberNosArr, callbackNum);
    }

    /// <summary>
    /// Query following count
    /// 		Follower 개수 확인
    /// @param type 						[IN] Following type \n
    ///                                      - FOLLOWER
    ///                                      - FOLLOWEE \n
    ///                                      - MUTUAL_FOLLOW \n
    /// 										following type	
    /// @param callback						[IN] HspAmigoFollowersListener \n
    ///                                      Callback function registered by application
    ///                                      
    /// @return None
    /// </summary>
    public static void QueryFollowingCount(FollowingType type, HSPAmigoMatesCountCB callback)
    {
        HSPLog.Debug(string.Format("Query following count. Type : {0}", type));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // FollowingType goes over as 0, 1 or 2, so the enum values must stay in step with the
        // plugin.
        HSPUnityPluginController.hsp_amigo_queryFollowingCount((int)type, callbackNum);
    }

    /// <summary>
    /// Query following list
    /// 		follower 조회
    /// @param type                         [IN] Following type \n
    ///                                      - FOLLOWER
    ///                                      - FOLLOWEE \n
    ///                                      - MUTUAL_FOLLOW \n
    /// 										following type \n 
    /// @param index                        [IN] Index
    /// @param count                        [IN] Row count
    /// @param callback 					[IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryFollowingList(FollowingType type, Int64 index, Int64 count, HSPAmigoMatesCB callback)
    {
        HSPLog.Debug(string.Format("Query following list. Type : {0}, Index : {1}, Count : {2}", type, index, count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The index and count select a page of the list, for example index 0 and count 20 for the
        // first twenty rows.
        HSPUnityPluginController.hsp_amigo_queryFollowingList((int)type, index, count, callbackNum);
    }


    /// <summary>
    /// Query mates count limit
    /// 		mate 최대 Count 값 가져오기
    /// @param callback 					[IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryMatesLimitCount(HSPAmigoMatesCountCB callback)
    {
        HSPLog.Debug("Query mates limit count");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The answer arrives through the count callback as an Int64.
        HSPUnityPluginController.hsp_amigo_queryMatesLimitCount(callbackNum);
    }


    /// <summary>
    /// @brief Propose mates
    ///		Mate 요청(이벤트응답)
    /// 
    /// @param memberNos  						[IN] Member No table \n
    /// 										회원번호 리스트
    /// @param callback 						[IN] proposeMatesHspEventListener \n
    /// 										mate요청
    /// @return None
    /// </summary>
    public static void ProposeMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Propose mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        
		// The same copy as the other bulk calls; each member gets its own entry in the
		// HSPAmigoRelationResult list passed to the callback.
		Int64[] memberNosArr = new Int64[memberNos.Count];
		int i = 0;
		foreach (Int64 memberNo in memberNos) {
			memberNosArr [i++] = memberNo;
		}
        
        HSPUnityPluginController.hsp_amigo_proposeMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Accept mates
    /// 		Proposed의 Mate 요청(이벤트응답)
    /// @param memberNos                     [IN] Member No table \n
    /// 										회원번호
    /// @param callback                     [IN] acceptMatesHspEventListener \n
    /// 										메이트 수락
    /// @return None
    /// </summary>
    public static void AcceptMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Accept mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        // Per-member outcomes such as RESULT_ALREADY_MATE come back in the result list, separately
        // from the overall HSPResult.
        HSPUnityPluginController.hsp_amigo_acceptMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Reject mates
    /// 		Proposed의 Mate 요청(이벤트응답)
    /// @param memberNos                    [IN] Member No table  \n
    /// 										회원번호
    /// @param callback                     [IN] rejectMatesHspEventListener  \n
    /// 										mate거절
    /// @return None
    /// </summary>
    public static void RejectMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Reject mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_rejectMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Dismiss mates
    /// 		Mate 해제(이벤트응답) 
    /// @param memberNos                    [IN] Member No table \n
    /// 										회원번호
    /// @param callback                     [IN] dismissMatesHspEventListener \n
    /// 										mate해제
    /// @return None
    /// </summary>
    public static void DismissMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Dismiss mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_dismissMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Delete mates proposal
    /// 		Mate 요청 취소(이벤트응답)
    /// @param memberNos                    [IN] Member No table \n
    /// 										회원번호
    /// @param callback                     [IN] deleteMatesProposalHspEventListener \n
    /// 										mate 요청 취소
    /// @return None
    /// </summary>
    public static void DeleteMatesProposal(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Delete mates proposal");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_deleteMatesProposal(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Block mates
    ///		Mate 차단(연관성공)
    /// 
    /// @param memberNos  						[IN] Member No table \n
    /// 										회원번호
    /// @param callback  						[IN] blockMatesHspEventListener \n
    /// 										mate차단
    /// @return None
    /// </summary>
    public static void BlockMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Block mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_blockMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Block proposal mates
    ///		Mate 요청 차단
    /// 
    /// @param memberNos  						[IN] Member No table \n
    /// 										회원번호
    /// @param callback  						[IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void BlockProposalMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Block proposal mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_blockProposalMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Cancel block mates
    ///		Mate 차단 해제
    /// 
    /// @param memberNos  						[IN] Member No table \n
    /// 										회원번호
    /// @param callback  						[IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void CancelBlockMates(List<Int64> memberNos, HSPAmigoRelationResultCB callback)
    {
        HSPLog.Debug("Cancel block mates");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_cancelBlockMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Add mates automatically
    ///		Mate 자동 추가
    /// 
    /// @param memberNos  						[IN] Member No table \n
    /// 										회원번호
    /// @param callback  						[IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void RequestAutoAddMates(List<Int64> memberNos, HSPAmigoCB callback)
    {
        HSPLog.Debug("Add mates automatically");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        // Unlike the other bulk calls, this one reports only an overall HSPResult, with no result
        // for each member.
        HSPUnityPluginController.hsp_amigo_requestAutoAddMates(memberNosArr, callbackNum);
    }


    /// <summary>
    /// @brief Proposed mates type.
    ///		Mate 요청 타입
    /// </summary>
    public enum ProposedType
    {
        /// 내가 보낸 요청
        PROPOSED_FROM_ME,
        /// 내가 받은 요청
        PROPOSED_TO_ME
    };

    /// <summary>
    /// @brief Query proposed mates count
    /// 		Mate 요청 받은/보낸을 확인을 위한 인터페이스
    /// 
    /// @param type 							[IN] Query count type \n
    /// 											타입 \n
    ///											ProposedType::PROPOSED_FROM_ME : from Me to others \n
    ///											ProposedType::PROPOSED_TO_ME : from others to Me
    /// @param callback 						[IN] queryProposedMatesCountHspEventListener \n
    ///											mate count확인을 위한 인터페이스
    /// @return None
    /// </summary>
    public static void QueryProposedMatesCount(ProposedType type, HSPAmigoMatesCountCB callback)
    {
        HSPLog.Debug(string.Format("Query proposed mates count. Type : {0}", type));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // The type is cast to int, so the order of the ProposedType members matters.
        HSPUnityPluginController.hsp_amigo_queryProposedMatesCount((int)type, callbackNum);
    }

    /// <summary>
    /// @brief Query proposed mates
    /// 		Mate 요청 받은/보낸 확인
    /// 
    /// @param type                         [IN] Request type \n
    /// 										요청 타입 \n
    ///											ProposedType::PROPOSED_FROM_ME : from Me to others \n
    ///											ProposedType::PROPOSED_TO_ME : from others to Me
    /// @param index                        [IN] Start point \n
    /// 										시작 지점 
    /// @param count                        [IN] Data row count \n
    /// 										데이터 갯수
    /// @param callback                     [IN]  queryProposedMatesHspEventListener \n
    /// 			리스트 응답 처리 Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryProposedMates(ProposedType type, Int64 index, Int64 count, HSPAmigoMatesCB callback)
    {
        HSPLog.Debug(string.Format("Query proposed mates. Type : {0}, Index : {1}, Count : {2}", type, index, count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // Pages through the proposals in the same way as QueryFollowingList, using index and
        // count.
        HSPUnityPluginController.hsp_amigo_queryProposedMates((int)type, index, count, callbackNum);
    }

    /// <summary>
    /// @brief Query amigo mates count
    /// 		Mate 개수 확인
    /// 
    /// @param callback                     [IN] queryAmigoMatesCountHspEventListener \n 
    /// 										mate 개수 확인
    /// @return None
    /// </summary>
    public static void QueryAmigoMatesCount(HSPAmigoMatesCountCB callback)
    {
        HSPLog.Debug("Query amigo mates count");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_amigo_queryAmigoMatesCount(callbackNum);
    }

    /// <summary>
    /// @brief Query amigo mates
    /// 		Mate 확인
    /// 
    /// @param index                        [IN] Row start number  
    /// 										리스트의 row 시작 지점 \n 
    /// @param count                        [IN] Row count  \n
    /// 										리스트의 row 갯수
    /// @param callback                     [IN] queryAmigoMatesHspEventListener \n 
    /// 										리스트 응답 처리 Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryAmigoMates(Int64 index, Int64 count, HSPAmigoMatesCB callback)
    {
        HSPLog.Debug(string.Format("Query amigo mates. Index : {0}, Count : {1}", index, count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // Pages through the mates list; the callback receives member numbers only.
        HSPUnityPluginController.hsp_amigo_queryAmigoMates(index, count, callbackNum);
    }

    /// <summary>
    /// @brief Query amigo blocking members count
    /// 		Mate 차단 개수 확인
    /// 
    /// @param callback                     [IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryAmigoBlockingMembersCount(HSPAmigoMatesCountCB callback)
    {
        HSPLog.Debug("Query amigo blocking mates count");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_amigo_queryAmigoBlockingMembersCount(callbackNum);
    }

    /// <summary>
    /// @brief Query amigo blocking members
    /// 		mate 차단 리스트 확인
    /// 
    /// @param index                        [IN] Row start number \n
    /// 										리스트의 row 시작 지점
    /// @param count                        [IN] Row count \n
    /// 										리스트의 row 갯수
    /// @param callback                     [IN] Callback function registered by application
    /// @return None
    /// </summary>
    public static void QueryAmigoBlockingMembers(Int64 index, Int64 count, HSPAmigoMatesCB callback)
    {
        HSPLog.Debug(string.Format("Query amigo blocking members. Index : {0}, Count : {1}", index, count));
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        // Pages through the blocked members; query the count first to know how many pages there
        // are.
        HSPUnityPluginController.hsp_amigo_queryAmigoBlockingMembers(index, count, callbackNum);
    }

    /// <summary>
    /// @brief Amigo relation result
    ///		관계 수행 결과
    /// </summary>
    public class HSPAmigoRelationResult
    {
        /// <summary>
        /// Gets or sets the member no.
        /// </summary>
        /// <value>The member no.</value>
        public Int64 MemberNo { get; set; }

        /// <summary>
        /// Gets or sets the opponent member no.
        /// </summary>
        /// <value>The opponent member no.</value>
        public Int64 OpponentMemberNo { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public RelationResultType Result { get; set; }
    }

    /// <summary>
    /// @brief Amigo relation information
    ///		연관정보
    /// </summary>
    public class HSPAmigoRelationInfo
    {
        /// <summary>
        /// Gets or sets the member no.
        /// </summary>
        /// <value>The member no.</value>
        public Int64 MemberNo { get; set; }

        /// <summary>
        /// Gets or sets the opponent member no.
        /// </summary>
        /// <value>The opponent member no.</value>
        public Int64 OpponentMemberNo { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public RelationCode Code { get; set; }

        /// <summary>
        /// Gets or sets the social point.
        /// </summary>
        /// <value>The social point.</value>
        public Int64 SocialPoint { get; set; }

        /// <summary>
        /// Gets or sets the extra data.
        /// </summary>
        /// <value>The extra data.</value>
        public String ExtraData { get; set; }

        /// <summary>
        /// Gets or sets the reg date.
        /// </summary>
        /// <value>The reg date.</value>
        public String RegDate { get; set; }

        /// <summary>
        /// Gets or sets the group id
        /// </summary>
        /// <value>The group id.</value>
        public String GroudId { get; set; }
    }

    /// <summary>
    /// @brief Query relations
    ///			다수의 멤버넘버를 통하여 관계조회
    /// 
    /// @param memberNos   					[IN] Member No table  \n 
    /// 										회원번호 리스트
    /// @param callback   					[IN] queryRelationsHspEventListener \n
    /// 										다수의 멤버넘버를 통하여 관계조회 리스너 함수
    /// @return None
    /// </summary>
    public static void QueryRelations(List<Int64> memberNos, HSPAmigoRelationsCB callback)
    {
        HSPLog.Debug("Query relations");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
		// The relation info for each member, including code, social point and extra data, arrives
		// in HSPAmigoRelationInfo objects.
		Int64[] memberNosArr = new Int64[memberNos.Count];
        int i = 0;
        foreach (Int64 memberNo in memberNos)
        {
            memberNosArr[i++] = memberNo;
        }

        HSPUnityPluginController.hsp_amigo_queryRelations(memberNosArr, callbackNum);
    }
}
