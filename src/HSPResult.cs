/// <summary>
/// Hsp API 수행 결과를 감싸는 객체
/// </summary>
public class HSPResult : System.IDisposable
{
	/// <summary>
	/// Handle to the result object held by the native plugin, not the result code itself. Every
	/// accessor passes it back to the plugin, so it must stay valid until Dispose.
	/// </summary>
	private int resultNum;
	
	/// <summary>
	/// Takes over a handle that the plugin has already created. The constructor makes no native
	/// call and does not check the value, so a bad handle only shows up on the first accessor call.
	/// </summary>
	public HSPResult(int resultNum)
	{
		// Nothing else ever writes this field. Each instance stays bound to one native object for
		// its whole life.
		this.resultNum = resultNum;
	}
	
	/// <summary>
	/// Frees the native object behind this result. Read the code, domain, detail and success flag
	/// before calling this. Every accessor reuses the same handle, and no flag here records that it
	/// was released.
	/// </summary>
	public void Dispose()
	{
		// Nothing clears resultNum after this call. Calling Dispose again passes the same handle
		// to the release function a second time.
		HSPUnityPluginController.hsp_global_releaseObject(resultNum);
	}
	
	/// <summary>
       /// 결과 문자열 반환
       /// </summary>
	public override string ToString()
	{
		// The plugin returns native text, which GetSystemString turns into a managed string. This
		// call goes to the plugin every time; nothing is cached. Calling ToString after Dispose
		// still passes the released handle.
		// Returns a fresh managed string, so it can be kept after this object is disposed.
		return EVDANO.Hsp.Util.GetSystemString( HSPUnityPluginController.hsp_result_toString(resultNum) );
	}
	
	/// <summary>
       /// Hsp 서비스 도메인 반환
       /// </summary>
	public class HSPResultDomain
	{
		/// <summary>HTTP 수행</summary>
		public const string HSP_RESULT_DOMAIN_HTTPMANAGER = "HTTPMANAGER";
		/// <summary>Game Proxy 수행</summary>
		public const string HSP_RESULT_DOMAIN_MFSCONNECTOR = "MFSCONNECTOR";
		/// <summary>Base Integration Platform Server 수행</summary>
		public const string HSP_RESULT_DOMAIN_BIPSERVICE = "BIPSERVICE";
		/// <summary>IconService API 수행</summary>
		public const string HSP_RESULT_DOMAIN_ICONSERVICE = "ICONSERVICE";
		/// <summary>PopupService API 수행</summary>
		public const string HSP_RESULT_DOMAIN_NOTICESERVICE = "NOTICESERVICE";
		/// <summary>LaunchingService API 수행</summary>
		public const string HSP_RESULT_DOMAIN_LAUNCHINGSERVICE = "LAUNCHINGSERVICE";
		/// <summary>Photo Service API 수행</summary>
		public const string HSP_RESULT_DOMAIN_PHOTOSERVICE = "PHOTOSERVICE";
		/// <summary>Login Service API 수행</summary>
		public const string HSP_RESULT_DOMAIN_LOGINSERVICE = "LOGINSERVICE";
		/// <summary>Service API 수행</summary>
		public const string HSP_RESULT_DOMAIN_HSPSERVICE = "HSPSERVICE";
		/// <summary>Mashup API 수행</summary>
		public const string HSP_RESULT_DOMAIN_MASHUP = "MASHUP";
		/// <summary>HSP WebView Webpage load 수행</summary>
		public const string HSP_RESULT_DOMAIN_WEBCLIENTSERVICE = "WEBCLIENTSERVICE";
		/// <summary>Cgp Service API 수행</summary>
		public const string HSP_RESULT_DOMAIN_CGPSERVICE = "CGPSERVICE";
		/// <summary>Payment Service API 수행</summary>
		public const string HSP_RESULT_DOMAIN_PAYMENTSERVICE = "PAYMENTSERVICE";
		/// <summary>Ui Launcher API 수행</summary>
		public const string HSP_RESULT_DOMAIN_UILAUNCHER = "UILAUNCHER";
		/// <summary>그외의 수행</summary>
		public const string HSP_RESULT_DOMAIN_ETC = "ETC";
		/// <summary>Item Delivery API 수행</summary>
		public const string HSP_RESULT_DOMAIN_ITEMDELIVERY = "ITEMDELIVERY";
		/// <summary>Coin API 수행</summary>
		public const string HSP_RESULT_DOMAIN_COIN = "COIN";
	}
	
	
	/// <summary>
       /// Hsp API 수행 결과 코드
       /// </summary>
	public class HSPResultCode
	{
		/// <summary>성공</summary>
		public const int HSP_RESULT_CODE_SUCCESS=0;
		/// <summary>공용에러</summary>
		public const int HSP_RESULT_CODE_ERROR=1;
		/// <summary>물리적인 네트워크 단절</summary>
		public const int HSP_RESULT_CODE_CONNECTION_FAIL=4097;
		/// <summary>타임아웃 발생</summary>
		public const int HSP_RESULT_CODE_TIMEOUT=4098;
		/// <summary>잘못된 API 호출 파라미터 입력</summary>
		public const int HSP_RESULT_CODE_INVALID_PARAMETER=4099;
		/// <summary>메모리 할당 실패</summary>
		public const int HSP_RESULT_CODE_NOT_ENOUGH_MEMORY=4100;
		/// <summary>정상적으로 SDK 초기화 수행되지 않음</summary>
		public const int HSP_RESULT_CODE_NOT_INITIALIZED=4101;
		/// <summary>이미지 인코딩 실패</summary>
		public const int HSP_RESULT_CODE_IMAGE_ENCODING=4102;
		/// <summary>JSON Parsing 실패</summary>
		public const int HSP_RESULT_CODE_JSON_PARSING=4103;
		/// <summary>kernel32 Thread endThread Fail</summary>
		public const int HSP_RESULT_CODE_NOT_A_MAINTHREAD=4104;
		/// <summary>로그인 되지 않음</summary>
		public const int HSP_RESULT_CODE_NOT_LOGIN=4105;
		/// <summary>지원하지 않는 기능</summary>
		public const int HSP_RESULT_CODE_NOT_SUPPORTED_FUNCTION=4106;
		/// <summary>암호해독 탐지</summary>
		public const int HSP_RESULT_CODE_DETECTED_CRACKING=4107;
		/// <summary>네트워크 정상 동작하지 않은 상황에서 API를 호출함</summary>
		public const int HSP_RESULT_CODE_NETWORK_RESTORING=4108;
		/// <summary>해당 도메인은 클라이언트에서 지원하지 않는 Domain</summary>
		public const int HSP_RESULT_CODE_UNSUPPORTED_SERVICE_DOMAIN=4109;
		/// <summary>Undefined error occurred</summary>
		public const int HSP_RESULT_CODE_UNKNOWN_ERROR=61440;
		/// <summary>Internal error occurred</summary>
		public const int HSP_RESULT_CODE_INTERNAL_ERROR=61441;
		/// <summary>Phone number is invalid</summary>
		public const int HSP_RESULT_CODE_INVALID_PHONENUMBER=61444;
		/// <summary>Notice url is invalid</summary>
		public const int HSP_RESULT_CODE_INVALID_NOTICE_URL=61445;
		/// <summary>Launching info is invalid</summary>
		public const int HSP_RESULT_CODE_INVALID_LAUNCHING_INFO=61446;
		/// <summary>App is not installed</summary>
		public const int HSP_RESULT_CODE_NOT_INSTALLED_APP=61447;
		/// <summary>Failed to get Game information from MFS.</summary>
		public const int HSP_RESULT_CODE_GAMEINFO_FAIL=8193;
		/// <summary>Failed to check Client version from MFS.</summary>
		public const int HSP_RESULT_CODE_CLIENT_VERSION_FAIL=8194;
		/// <summary>There is a latest version that the client needs to be updated.</summary>
		public const int HSP_RESULT_CODE_CLIENT_LATEST_VERSION_EXIST=8195;
		/// <summary>Hangame inspection is in progress.</summary>
		public const int HSP_RESULT_CODE_HANGAME_INSPECTION=8196;
		/// <summary>Game inspection is in progress.</summary>
		public const int HSP_RESULT_CODE_GAME_INSPECTION=8197;
		/// <summary>Platform inspection is in progress</summary>
		public const int HSP_RESULT_CODE_PLATFORM_INSPECTION=8198;
		/// <summary>This device is blocked from using the game.</summary>
		public const int HSP_RESULT_CODE_BLOCKED_DEVICE=8199;
		/// <summary>Unusable device</summary>
		public const int HSP_RESULT_CODE_NOT_USABLE_DEVICE=8200;
		/// <summary>Failed to update game resource.</summary>
		public const int HSP_RESULT_CODE_RESOURCE_UPDATE_FAIL=8201;
		/// <summary>Impossible to log-in through admin account due to options.</summary>
		public const int HSP_RESULT_CODE_ADMIN_NOT_LOGINABLE=8202;
		/// <summary>Impossible to play game through admin account due to options.</summary>
		public const int HSP_RESULT_CODE_ADMIN_NOT_PLAYABLE=8203;
		/// <summary>Service closed</summary>
		public const int HSP_RESULT_CODE_SERVICE_CLOSED=8204;
		/// <summary>current log-in progress ongoing. do to wait.</summary>
		public const int HSP_RESULT_CODE_WAITING_LOGIN=12289;
		/// <summary>already Log-in</summary>
		public const int HSP_RESULT_CODE_ALREADY_LOGIN=12291;
		/// <summary>Log-in is failed</summary>
		public const int HSP_RESULT_CODE_LOGIN_FAIL=16385;
		/// <summary>User canceled</summary>
		public const int HSP_RESULT_CODE_USER_CANCELED=16389;
		/// <summary>Specified file is not found</summary>
		public const int HSP_RESULT_CODE_NOT_FOUND_FILE=20481;
		/// <summary>Already exist sno</summary>
		public const int HSP_RESULT_CODE_EXIST_SNO=-2130706430;
		/// <summary>Cannot found the user's account. (User rejected TOS)</summary>
		public const int HSP_RESULT_CODE_CANNOT_FOUND_ACCOUNT=-2130706427;
		/// <summary>Matched id was banned</summary>
		public const int HSP_RESULT_CODE_ID_WAS_BANNED=-2130706426;
		/// <summary>Please try again after 3minute.</summary>
		public const int HSP_RESULT_CODE_MAPPED_BY_OTHER_DEVICE=-2130706370;
		/// <summary>Already mapped account</summary>
		public const int HSP_RESULT_CODE_ALREADY_MAPPED_ACCOUNT=-2130706329;
		/// <summary>Already mapped account for SGClient</summary>
		public const int HSP_RESULT_CODE_ALREADY_MAPPED_ACCOUNT_SG=2130706323;
		/// <summary>Punished user</summary>
		public const int HSP_RESULT_CODE_PUNISHED_USER=-2130706321;
		/// <summary>Exit running app</summary>
		public const int HSP_RESULT_CODE_BACKGROUND_APP_EXIST=2130702323;
		/// <summary>Invalide Facebook OAuth Ticket</summary>
		public const int HSP_RESULT_CODE_INVALID_OAUTH_TICKET=2130702320;
		/// <summary>Exceeded count to activate original account</summary>
		public const int HSP_RESULT_CODE_EXCEEDED_RESET_ACCOUNT=2130702319;
		/// <summary>AUTHEXCEPTION_NOTEXISTAUTHDATA</summary>
		public const int HSP_RESULT_CODE_NOT_EXIST_AUTH_DATA=-2130665472;
		/// <summary>AUTHEXCEPTION_WRITEAUTHDATAFAIL</summary>
		public const int HSP_RESULT_CODE_WRITE_AUTH_DATA_FAIL=-2130665471;
		/// <summary>AUTHEXCEPTION_INVALIDUSINGAPI</summary>
		public const int HSP_RESULT_CODE_INVALID_USING_API=-2130661376;
		/// <summary>AUTHEXCEPTION_INVALIDLOGINAPI</summary>
		public const int HSP_RESULT_CODE_INVALID_USING_LOGIN_API=-2130661375;
		/// <summary>ACHIEVEEXCEPTION_ERRINVALIDARGUMENT</summary>
		public const int HSP_RESULT_CODE_INVALID_ARGUMENT=-2130657280;
		/// <summary>ACHIEVEEXCEPTION_ERRTIMEOUT</summary>
		public const int HSP_RESULT_CODE_TIME_OUT=-2130657279;
		/// <summary>HTTPEXCEPTION_ERRINVALIDSYSTEMINFO</summary>
		public const int HSP_RESULT_CODE_INVALID_SYSTEM_INFO=-2130653184;
		/// <summary>HTTPEXCEPTION_ERRINVALIDNETWORK</summary>
		public const int HSP_RESULT_CODE_INVALID_NETWORK=-2130653183;
		/// <summary>파라미터가 올바르지 않음</summary>
		public const int HSP_RESULT_CODE_TICKETAUTH=65537;
		/// <summary>HSP DB에 정보 갱신 실패</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILE=65538;
		/// <summary>로그인 공지 가져오기 실패</summary>
		public const int HSP_RESULT_CODE_GETLOGINNOTICE=65539;
		/// <summary>업적 처리 오류</summary>
		public const int HSP_RESULT_CODE_PROCESSACHIEVE=65540;
		/// <summary>최초 진입 조회 실패</summary>
		public const int HSP_RESULT_CODE_CHECKFIRSTENTER=65541;
		/// <summary>Service DB에서 값을 가져오는 데 실패</summary>
		public const int HSP_RESULT_CODE_GETPROFILEFROMSVC=65542;
		/// <summary>HSP DB에 프레즌스 정보 갱신 실패</summary>
		public const int HSP_RESULT_CODE_UPDATEPRESENCE=65543;
		/// <summary>HSP DB에 최근 플레이한 게임 정보 갱신 실패</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILERECENTPLAYEDGAME=65544;
		/// <summary>HSP DB에 플레이한 게임 정보 갱신 실패</summary>
		public const int HSP_RESULT_CODE_UPDATEPLAYEDGAME=65545;
		/// <summary>게임으로 계정 매핑 신청 수행시 이미 매핑된 계정이 서버에서 확인된 케이스</summary>
		public const int HSP_RESULT_CODE_ALREADY_MAPPED_ACCOUNT_TO_SNO=1310829;
		/// <summary>계정으로 매핑 신청 수행시 이미 매핑된 게임이 서버에서 확인된 케이스</summary>
		public const int HSP_RESULT_CODE_ALREADY_MAPPED_SNO_TO_ACCOUNT=1310828;
		/// <summary>입력된 길이(24byte 초과)</summary>
		public const int HSP_RESULT_CODE_LONGPHONENO=131073;
		/// <summary>금칙어 포함</summary>
		public const int HSP_RESULT_CODE_INVALIDTODAYWORD=131074;
		/// <summary>일치하지 않는 인증번호</summary>
		public const int HSP_RESULT_CODE_GETSMSCERTNO=131075;
		/// <summary>프로필 정보 갱신 오류</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILEOPTION=131076;
		/// <summary>set nickname(ups) error</summary>
		public const int HSP_RESULT_CODE_UPSSETNICKNAME=131077;
		/// <summary>set phoneno(ups) error</summary>
		public const int HSP_RESULT_CODE_UPSSETPHONENO=131078;
		/// <summary>HSP API update presence information error</summary>
		public const int HSP_RESULT_CODE_UPDATEPRESENCENICKNAME=131079;
		/// <summary>HSP API update profile nickname error</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILENICKNAME=131080;
		/// <summary>HSP API update profile me2dayid error</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILEME2DAYID=131081;
		/// <summary>HSP API update profile todayword error</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILETODAYWORD=131082;
		/// <summary>HSP API update profile achieve error</summary>
		public const int HSP_RESULT_CODE_UPDATEACHIEVE=131083;
		/// <summary>HSP API update profile phoneno error</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILEPHONENO=131084;
		/// <summary>HSP API Moidfy presence servicebo</summary>
		public const int HSP_RESULT_CODE_UPDATEPRESENCESERVICENO=131085;
		/// <summary>로컬 닉네임 글자수 제한</summary>
		public const int HSP_RESULT_CODE_LONGNICKNAME=131086;
		/// <summary>Today word long</summary>
		public const int HSP_RESULT_CODE_LONGTODAYWORD=131087;
		/// <summary>프로필 Presence 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPRESENCE=131088;
		/// <summary>프로필 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPROFILE=131089;
		/// <summary>프로필 게임 정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEINFOFORPROFILE=131090;
		/// <summary>프로필 스타 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETRELATIONCODE=131091;
		/// <summary>게임 정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEBRIEFLIST=131093;
		/// <summary>게임 정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEDETAIL=131094;
		/// <summary>릅로필 최근 플레이한 게임 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETRECENTPLAYEDGAMEINFO=131095;
		/// <summary>게임 사용자 데이터 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEUSERDATA=131096;
		/// <summary>게임 사용자 데이터 설정 오류</summary>
		public const int HSP_RESULT_CODE_SETGAMEUSERDATA=131097;
		/// <summary>전화번호부 비교 동의 상태수정 오류</summary>
		public const int HSP_RESULT_CODE_UPDATEALLOWEDPHONEBOOK=131098;
		/// <summary>입력된 닉네임 오류</summary>
		public const int HSP_RESULT_CODE_INVALIDNICKNAME=131099;
		/// <summary>사용자 제재정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPUNISHEDINFO=131100;
		/// <summary>오늘의 한마디 수정 오류</summary>
		public const int HSP_RESULT_CODE_REQMODIFYTODAYWORD=131101;
		/// <summary>hrpcreq_get_user_profile_by_hno 프로핍 조회 오류</summary>
		public const int HSP_RESULT_CODE_REQGETUSERPROFILEBYHNO=131102;
		/// <summary>hrpcreq_set_user_presence_list presence 조회 오류</summary>
		public const int HSP_RESULT_CODE_GSGETUSERPRESENCELIST=131103;
		/// <summary>hrpcreq_set_user_presence_list presence 설정 오류</summary>
		public const int HSP_RESULT_CODE_GSSETUSERPRESENCELIST=131104;
		/// <summary>전화번호 validation check api 호출 오류</summary>
		public const int HSP_RESULT_CODE_CHECKPHONENO=131105;
		/// <summary>hrpcreq_modify_mobile_profile 프로핍 설정 오류</summary>
		public const int HSP_RESULT_CODE_REQMODIFYMOBILEPROFILE=131106;
		/// <summary>set birthday error.</summary>
		public const int HSP_RESULT_CODE_SETBIRTHDATE=131107;
		/// <summary>set gender error.</summary>
		public const int HSP_RESULT_CODE_SETGENDER=131108;
		/// <summary>member information sync</summary>
		public const int HSP_RESULT_CODE_NOTIFYSYNCMEMBERINFO=131109;
		/// <summary>hrpcreq_update_user_profile_for_idpid 프로필 갱신 오류</summary>
		public const int HSP_RESULT_CODE_UPDATEPROFILEIDPID=131110;
		/// <summary>전화번호부 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPHONENOLIST=131111;
		/// <summary>플레이한 게임 목록 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPLAYEDGAMELIST=131112;
		/// <summary>hrpcreq_find_profile_infomation_by_multi_hid Hangame ID로 멀티 프로필정보 조회 수행 오류</summary>
		public const int HSP_RESULT_CODE_REQFINDPROFILEINFOBYMULTIHID=131113;
		/// <summary>hrpcreq_find_profile_infomaion_by_multi_sno 게임 번호로 멀티 프로필정보 조회 수행 오류</summary>
		public const int HSP_RESULT_CODE_REQFINDPROFILEINFOBYMULTISNO=131114;
		/// <summary>장르 목록 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEGENREINFO=131115;
		/// <summary>게임 push server 정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMENOTIFYADDRESS=131116;
		/// <summary>해당 게임의 다운로드 마켓 url 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEAPPSTOREURLS=131117;
		/// <summary>해당 게임의 사용자 목록 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETGAMEUSERLIST=131118;
		/// <summary>플레이로그 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPLAYEDGAMELOG=131119;
		/// <summary>IDP-ID 화이트리스트에 등록된 ID-PID 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETIDPIDONWHITELIST=131120;
		/// <summary>IDP-ID 설정 오류</summary>
		public const int HSP_RESULT_CODE_SETIDPID=131121;
		/// <summary>잘못된 member number</summary>
		public const int HSP_RESULT_CODE_INVALIDMEMBERNO=131122;
		/// <summary>자신의 프로필 정보 요청 오류</summary>
		public const int HSP_RESULT_CODE_GETMYPROFILE=131123;
		/// <summary>현재 로그인 중인 게임 정보 요청 오류</summary>
		public const int HSP_RESULT_CODE_GETCURRENTGAMENO=131124;
		/// <summary>상세프로필 정보 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPROFILEDETAIL=131125;
		/// <summary>플레이한 게임번호 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPLAYEDGAMENOLIST=131126;
		/// <summary>Idp ticket 설정 오류</summary>
		public const int HSP_RESULT_CODE_SETIDPAUTHTICKET=131127;
		/// <summary>Idp ticket 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETIDPAUTHTICKET=131128;
		/// <summary>등록된 게임 추천인 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETREGISTEREDGAMERECOMMENDER=131129;
		/// <summary>추천인 등록중인 게임 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETREGISTERINGGAMERECOMMENDER=131136;
		/// <summary>게임번호 유효성 검사 오류</summary>
		public const int HSP_RESULT_CODE_CHECKGAMENOVALIDATION=131137;
		/// <summary>게임 추천인 존재 검사 오류</summary>
		public const int HSP_RESULT_CODE_CHECKGAMERECOMMENDEREXISTENCE=131138;
		/// <summary>이미 등록된 게임 추천인 인지 검사 오류</summary>
		public const int HSP_RESULT_CODE_ALREADYGAMERECOMMENDEREXISTING=131139;
		/// <summary>게임 추천인 등록 오류</summary>
		public const int HSP_RESULT_CODE_SETGAMERECOMMENDER=131140;
		/// <summary>2day 친구들에게 친구 추가 요청 오류</summary>
		public const int HSP_RESULT_CODE_SENDREQADDFRIENDSFROMME2DAY=131141;
		/// <summary>트위터 친구들에게 친구 추가 요청 오류</summary>
		public const int HSP_RESULT_CODE_SENDREQADDFRIENDSFROMTWITTER=131142;
		/// <summary>LINE 친구들에게 친구 추가 요청 오류</summary>
		public const int HSP_RESULT_CODE_SENDREQADDFRIENDSFROMLINE=131143;
		/// <summary>프로필 사진 url 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETPHOTOURLLIST=131144;
		/// <summary>마지막 로그인한 디바이스 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETLASTLOGINDEVICEKEYLIST=131145;
		/// <summary>DB 입력, 수정중 에러</summary>
		public const int HSP_RESULT_CODE_INSERTSMSRECOMMEND=196609;
		/// <summary>네트웍상 에러</summary>
		public const int HSP_RESULT_CODE_SENDSMS=196610;
		/// <summary>UpdateSmsCertNo 수행 오류</summary>
		public const int HSP_RESULT_CODE_UPDATESMSCERTNO=196611;
		/// <summary>SMS 인증번호 최대횟수 초과</summary>
		public const int HSP_RESULT_CODE_MAXSMSRECOMMEND=196612;
		/// <summary>사용자 닉네임, URL 조합 부분만 수행, Client에서 필요한 문구(메시지)를 조합하여 호출한 함수의 리턴값에 추가하여 사용하면 됩니다.</summary>
		public const int HSP_RESULT_CODE_MAKESMSRECOMMENDMSG=196613;
		/// <summary>동일한 전화번호 입력</summary>
		public const int HSP_RESULT_CODE_INVALIDPHONENO=196614;
		/// <summary>추천인 이메일 전송</summary>
		public const int HSP_RESULT_CODE_SENDRECOMMENDEMAIL=196615;
		/// <summary>타입별 멤버 검색</summary>
		public const int HSP_RESULT_CODE_SEARCHMEMBERWITHTYPE=262145;
		/// <summary>2day follower 검색</summary>
		public const int HSP_RESULT_CODE_SEARCHFOLLOWERS=262146;
		/// <summary>ID 검색</summary>
		public const int HSP_RESULT_CODE_SEARCHID=262148;
		/// <summary>대소문자 닉네임 검색</summary>
		public const int HSP_RESULT_CODE_SEARCHNICKNAME=262149;
		/// <summary>닉네임 중복검색</summary>
		public const int HSP_RESULT_CODE_SEARCHNICKINLIST=262150;
		/// <summary>팔로워 닉네임 검색</summary>
		public const int HSP_RESULT_CODE_SEARCHNICKINFOLLOWERS=262151;
		/// <summary>유요하지 않은 관계 타입</summary>
		public const int HSP_RESULT_CODE_INVALIDRELATIONTYPE=262154;
		/// <summary>잘못된 User count</summary>
		public const int HSP_RESULT_CODE_INVALIDUSERCOUNT=262155;
		/// <summary>멤버 프로필 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETPROFILELIST=262156;
		/// <summary>Presence 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETPRESENCELIST=262158;
		/// <summary>멤버 삭제</summary>
		public const int HSP_RESULT_CODE_DELETEMEMBERLIST=262160;
		/// <summary>해당 멤버 존재유무 조회</summary>
		public const int HSP_RESULT_CODE_CHECKIFISMEMBER=262161;
		/// <summary>최대가능 추가수 초과</summary>
		public const int HSP_RESULT_CODE_MAXINRELATION=262162;
		/// <summary>다른 사람을 괸량의 리스트에 추가하는 것은 불가능</summary>
		public const int HSP_RESULT_CODE_NOADDINRELATION=262163;
		/// <summary>간단한 프로필 정보 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETBRIEFPROFILELIST=262164;
		/// <summary>API실패</summary>
		public const int HSP_RESULT_CODE_GETME2DAYIDONWHITELIST=262165;
		/// <summary>hsp api에 보낸 인자의 수가 해당 API에 정의된 수보다 많습니다.</summary>
		public const int HSP_RESULT_CODE_TOOMANYPARAMETERS=262166;
		/// <summary>온라인 중인 게임 사용자 목록 조회(내 친구!/팔로잉이 아닌 사용자 중)</summary>
		public const int HSP_RESULT_CODE_GETONLINEUSERLISTNOTINRELATION=262167;
		/// <summary>나의 게임 랭킹 순위 목록 (게임 랭킹 - 내 친구!/팔로잉이 아닌 사용자 중)</summary>
		public const int HSP_RESULT_CODE_GETRANKINGLISTNOTINRELATION=262168;
		/// <summary>검색어 10자 제한 초과</summary>
		public const int HSP_RESULT_CODE_SEARCHTOOLONGWORD=262169;
		/// <summary>관계 갯수 조회 구현</summary>
		public const int HSP_RESULT_CODE_GETRELATIONCOUNT=262170;
		/// <summary>사용자간 관계 체크</summary>
		public const int HSP_RESULT_CODE_CHECKUSERRELATION=262171;
		/// <summary>팔로잉 친구 목록(팔로잉 개수 조회를 위한)</summary>
		public const int HSP_RESULT_CODE_GETFRIENDINFOLIST=262172;
		/// <summary>핼로우 화면 진입을 위함(게임추천인 화이트 리스트 조회 기능 추가)</summary>
		public const int HSP_RESULT_CODE_GETGAMEWHITELIST=262173;
		/// <summary>프로필의 친구 리스트 개수를 조회</summary>
		public const int HSP_RESULT_CODE_GETMEMBERLISTCOUNT=262174;
		/// <summary>2day 친구 초대/앱요청 보낼 때 게임로그에 남기도록 게임사마다 사용할 아이템 정보를 전송.</summary>
		public const int HSP_RESULT_CODE_SENDGAMEMATEEVENT=262175;
		/// <summary>특정 유저가 follow 중인 리스트</summary>
		public const int HSP_RESULT_CODE_GETFORWARDRELATIONLIST=262176;
		/// <summary>특정 유저를 follow하는 리스트</summary>
		public const int HSP_RESULT_CODE_GETBACKWARDRELATIONLIST=262177;
		/// <summary>플레이중인 게임번호로 팔로워 검색기능</summary>
		public const int HSP_RESULT_CODE_GETPLAYEDGAMEFOLLOWERS=262178;
		/// <summary>Client Friend 목록 조회 기능을 위함.</summary>
		public const int HSP_RESULT_CODE_GETLATESTLOGINUSERS=262179;
		/// <summary>요청자 관계 제외</summary>
		public const int HSP_RESULT_CODE_EXCLUDEREQUESTERINFO=262180;
		/// <summary>이미 있는 대상은 입력 리스트에서 제거</summary>
		public const int HSP_RESULT_CODE_EXCLUDEALREADYINRELATIONLIST=262181;
		/// <summary>차단자 제외</summary>
		public const int HSP_RESULT_CODE_EXCLUDEBLOCKERLIST=262182;
		/// <summary>최대치 초과인 것들 제외</summary>
		public const int HSP_RESULT_CODE_EXCLUDEEXCEEDINGLIST=262183;
		/// <summary>LINE API</summary>
		public const int HSP_RESULT_CODE_GETLINEACCESSTOKEN=262184;
		/// <summary>LINE 친구 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETLINEFRIENDLIST=262185;
		/// <summary>메세지 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETNORMALMSGLIST=327681;
		/// <summary>공지 리스트 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETNOTIMSGLIST=327682;
		/// <summary>잘못된 메시지 종류</summary>
		public const int HSP_RESULT_CODE_INVALIDMESSAGEKIND=327683;
		/// <summary>메세지 리스트 디비 삭제 오류</summary>
		public const int HSP_RESULT_CODE_DELETENORMALRECENTMSG=327684;
		/// <summary>디비 삭제 처리 오류</summary>
		public const int HSP_RESULT_CODE_UPDATENORMALMSGDELETED=327685;
		/// <summary>디비 메시지 전송 오류</summary>
		public const int HSP_RESULT_CODE_INSERTMSGINBOX=327686;
		/// <summary>받은 메시지 최대 수신 갯수 초과</summary>
		public const int HSP_RESULT_CODE_UPDATEMSGINRECENTBOX=327687;
		/// <summary>서버 푸쉬 전송 실패</summary>
		public const int HSP_RESULT_CODE_SENDSERVERPUSH=327688;
		/// <summary>메시지 상세정보 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETNORMALMSGDETAILLIST=327689;
		/// <summary>공지 상세 정보 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETNOTIMSGDETAILLIST=327690;
		/// <summary>메시지 로그 갱신 실패</summary>
		public const int HSP_RESULT_CODE_UPDATEMSGREADLOG=327691;
		/// <summary>메시지 로그 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETMSGREADLOG=327692;
		/// <summary>메시지 카운트 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETNEWMSGCOUNT=327693;
		/// <summary>공지 카운트 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETNEWNOTICECOUNT=327694;
		/// <summary>차단 사용자에게 메세지 전송</summary>
		public const int HSP_RESULT_CODE_BLOCKEDUSER=327696;
		/// <summary>블랙리스트 사용자에게 메세지 전송</summary>
		public const int HSP_RESULT_CODE_BLACKLISTUSER=327697;
		/// <summary>message body 길이가 제한길이를 초과하는 응답</summary>
		public const int HSP_RESULT_CODE_LONGMSG=327698;
		/// <summary>게임메일 보낸 메일 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETSENTGAMEMAILS=327699;
		/// <summary>메시지 아이템 소모 전송 실패</summary>
		public const int HSP_RESULT_CODE_GETSENTGAMEMAILSTOTALCOUNT=327700;
		/// <summary>게임메일 받은 메일 리스트 조회</summary>
		public const int HSP_RESULT_CODE_GETRECEIVEDGAMEMAILS=327701;
		/// <summary>보낸 게임 메일 존재하지 않음</summary>
		public const int HSP_RESULT_CODE_GETRECEIVEDGAMEMAILSTOTALCOUNT=327702;
		/// <summary>서버 안에 알림 전송</summary>
		public const int HSP_RESULT_CODE_DELETEGAMEMAIL=327703;
		/// <summary>게임 메일 확인 기능</summary>
		public const int HSP_RESULT_CODE_GETGAMEMAILLIST=327704;
		/// <summary>게임 메일 확인 기능</summary>
		public const int HSP_RESULT_CODE_GETGAMEMAILTOTALCOUNT=327705;
		/// <summary>게임 메일 상태 변경</summary>
		public const int HSP_RESULT_CODE_MODIFYGAMEMAIL=327712;
		/// <summary>LINE 앱 링크 메세지에서 링크 길이가 길어서 send error</summary>
		public const int HSP_RESULT_CODE_LONG_LINEAPPLINKMSG=327713;
		/// <summary>업종 목록 조회 실패</summary>
		public const int HSP_RESULT_CODE_GETACHIEVEINFOLIST=393217;
		/// <summary>total 데이터 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETACHIEVETOTAL=393220;
		/// <summary>상세 업적 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETACHIEVEITEMLIST=393221;
		/// <summary>전체 게임 업적 total 데이터 조회 오류</summary>
		public const int HSP_RESULT_CODE_GETACHIEVETOTALOFALLGAME=393222;
		/// <summary>Total List Error</summary>
		public const int HSP_RESULT_CODE_GETACHIEVETOTALLIST=393223;
		/// <summary>All Game Achieve Total List Error</summary>
		public const int HSP_RESULT_CODE_GETACHIEVETOTALLISTOFALLGAME=393224;
		/// <summary>랭킹 등록 처리(score updated) 에러</summary>
		public const int HSP_RESULT_CODE_SETRANKING=458753;
		/// <summary>랭킹 스코프 리스트 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGSCHEMALIST=458754;
		/// <summary>기본 랭킹 id 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETMAINRANKINGFORGAME=458755;
		/// <summary>리스트 랭킹 리스트 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGBYIDLIST=458756;
		/// <summary>전체 랭킹 리스트 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGLIST=458757;
		/// <summary>그룹 랭킹 리스트 조회 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETGROUPRANKINGLIST=458758;
		/// <summary>1. ranking 정보 조회 수행 오류 2. wrongrankingid</summary>
		public const int HSP_RESULT_CODE_GETRANKINGBYID=458759;
		/// <summary>특정사용자가 포함되는 리스트 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGLISTONUSER=458760;
		/// <summary>전체 랭킹 리스트 조회 에러</summary>
		public const int HSP_RESULT_CODE_GETDEFAULTRANKING=458761;
		/// <summary>Ranking Friends List 오류</summary>
		public const int HSP_RESULT_CODE_GETFRIENDRANKINGLIST=458762;
		/// <summary>랭킹 스코프 리스트 정보 없음</summary>
		public const int HSP_RESULT_CODE_NORANKINGSCHEMA=458763;
		/// <summary>잘 못된 랭킹 파라미터 에러</summary>
		public const int HSP_RESULT_CODE_WRONGRANKINGINPUT=458764;
		/// <summary>나의 랭킹을 중심으로 한 랭킹 리스트 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGLISTNEARMEMBER=458765;
		/// <summary>랭킹 리스트 조회(특정액션에 의해 생성된 값) 에러</summary>
		public const int HSP_RESULT_CODE_GETRANKINGLISTBYRANKINGKEY=458766;
		/// <summary>친구 랭킹 리스트 조회(특정액션에 의해 생성된 값) 에러</summary>
		public const int HSP_RESULT_CODE_GETFRIENDRANKINGLISTBYRANKINGKEY=458768;
		/// <summary>매치 생성 처리 오류</summary>
		public const int HSP_RESULT_CODE_CREATEMATCH=524289;
		/// <summary>매치 정보 조회 처리 오류</summary>
		public const int HSP_RESULT_CODE_GETMATCH=524290;
		/// <summary>매치 참가자 인원수 추가 처리 오류</summary>
		public const int HSP_RESULT_CODE_INSERTMATCHMEMBER=524291;
		/// <summary>매치 검색 조회 오류</summary>
		public const int HSP_RESULT_CODE_FINDMATCH=524292;
		/// <summary>매치 참가자 조회 처리 오류</summary>
		public const int HSP_RESULT_CODE_GETMATCHMEMBER=524293;
		/// <summary>매치 참가자 수정 처리 오류</summary>
		public const int HSP_RESULT_CODE_SETMATCHMEMBER=524294;
		/// <summary>Released Game Client List 에러</summary>
		public const int HSP_RESULT_CODE_GETRELEASEDGAMECLIENTLIST=589825;
		/// <summary>Svc Game Client List 에러</summary>
		public const int HSP_RESULT_CODE_GETSVCGAMECLIENTLIST=589826;
		/// <summary>Game Info list 에러</summary>
		public const int HSP_RESULT_CODE_GETGAMEINFOLIST=589827;
		/// <summary>Game Info List By GameNo 에러</summary>
		public const int HSP_RESULT_CODE_GETGAMEINFOLISTBYGAMENO=589828;
		/// <summary>Game Client Version 에러</summary>
		public const int HSP_RESULT_CODE_GETGAMECLIENTVERSION=589829;
		/// <summary>Released Game List 에러</summary>
		public const int HSP_RESULT_CODE_GETRELEASEDGAMELIST=589830;
		/// <summary>Market URL List 에러</summary>
		public const int HSP_RESULT_CODE_GETMARKETURLLIST=589831;
		/// <summary>Game Server class에서 HSP CRPC 생성 에러</summary>
		public const int HSP_RESULT_CODE_GETHSPCONNECTION=589832;
		/// <summary>Item Delivery 요청 에러</summary>
		public const int HSP_RESULT_CODE_DELIVERITEM=589833;
		/// <summary>HSP Push System. library 없음</summary>
		public const int HSP_RESULT_CODE_PUSHSYSTEM=1048577;
		/// <summary>HSP Push System. library LoadFail</summary>
		public const int HSP_RESULT_CODE_PUSHLOADFAIL=1048578;
		/// <summary>HSP Push System. library ReadFail</summary>
		public const int HSP_RESULT_CODE_PUSHREADFAIL=1048579;
		/// <summary>HSP Push System. library AllocFail</summary>
		public const int HSP_RESULT_CODE_PUSHALLOCFAIL=1048580;
		/// <summary>HSP Push System. library Database</summary>
		public const int HSP_RESULT_CODE_PUSHDATABASE=1048581;
		/// <summary>HSP Push System. library Increase SendInfo Fail</summary>
		public const int HSP_RESULT_CODE_PUSHSERVICEID=1048582;
		/// <summary>HSP Push System. library Invalide Value Fail</summary>
		public const int HSP_RESULT_CODE_PUSHINVALIDVALUE=1048583;
		/// <summary>HSP Push System. library Invalide Value Fail</summary>
		public const int HSP_RESULT_CODE_PUSHSENDINFONOTEXIST=1048584;
		/// <summary>타입을 가진 해당 메시지가 이미 존재함.</summary>
		public const int HSP_RESULT_CODE_SOCIALDUPLICATED=1114113;
		/// <summary>제안이 올바르지 않음.</summary>
		public const int HSP_RESULT_CODE_SOCIALINVALIDPROPOSAL=1114114;
		/// <summary>메시지가 존재하지 않음.</summary>
		public const int HSP_RESULT_CODE_SOCIALINVALIDMSGID=1179645;
		/// <summary>DB Error 발생.</summary>
		public const int HSP_RESULT_CODE_SOCIALDB=1179646;
		/// <summary>내부 Error 발생.</summary>
		public const int HSP_RESULT_CODE_SOCIALINTERNAL=1179647;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_TARGETMEMBERNO=1245201;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ITEM=1245202;
		/// <summary>잔액이 충분하지 않습니다.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_BALANCE=1245203;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ITEMTYPECODE=1245204;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_ARGUMENT=1245205;
		/// <summary>처리 도중 코인이동 정산에 문제가 발생하였습니다. (Client에서 잘못된 값을 넣는 경우)</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_CHECKBLANCE=1245206;
		/// <summary>처리 도중 오류가 발생하였습니다.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_CHECKSUM=1245207;
		/// <summary>이전 요청을 처리중입니다.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_DUPLICATED_REQUEST=1245208;
		/// <summary>코인상이 있으나 이를 opt OUT 처리하는데 실패</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_REMOVE_FREECOIN_FAILED=1245209;
		/// <summary>코인상이 따로 있으며 게임 코인으로 처리하려는 금액이 코인상의 양보다 많다.</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_NOT_ENOUGH_COIN=1245210;
		/// <summary>코인상으로 코인 지급을 신청하였으나 실패</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_ADD_FREECOIN_FAILED=1245211;
		/// <summary>잘못된 코인 타입</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_INVALID_COINTYPECODE=1245212;
		/// <summary>알수없는 오류</summary>
		public const int HSP_RESULT_CODE_COIN_ADDCOIN_UNKNOWN=1245200;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE_INVALID_TARGETMEMBERNO=1245233;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE_INVALID_ARGUMENT=1245234;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE_INVALID_COINTYPECODE=1245235;
		/// <summary>알수없는 오류</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE_UNKNOWN=1245232;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE2_INVALID_TARGETMEMBERNO=1245249;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE2_INVALID_ARGUMENT=1245250;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE2_INVALID_COINTYPECODE=1245251;
		/// <summary>알수없는 오류</summary>
		public const int HSP_RESULT_CODE_COIN_GETBALANCE2_UNKNOWN=1245248;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_COINHISTROY_INVALID_TARGETMEMBERNO=1245265;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_COINHISTROY_INVALID_ARGUMENT=1245266;
		/// <summary>아이템 입력값(대상자, 아이템, 수량 등)을 확인하십시요.</summary>
		public const int HSP_RESULT_CODE_COIN_COINHISTROY_INVALID_COINTYPECODE=1245267;
		/// <summary>알수없는 오류</summary>
		public const int HSP_RESULT_CODE_COIN_COINHISTROY_UNKNOWN=1245264;
		/// <summary>상품 주문 요청시 입력값이 잘못된 경우 발생 파마미터 :: identifier</summary>
		public const int HSP_RESULT_CODE_PAYMENT_PRODUCT_REQUEST_INVALID_IDENTIFIER=524290;
		/// <summary>로그인 되지 않은 경우 발생</summary>
		public const int HSP_RESULT_CODE_PAYMENT_NOT_LOGGED_IN=524292;
		/// <summary>빌링 트랜잭션 정산이 완료가 되지 않았음.</summary>
		public const int HSP_RESULT_CODE_PAYMENT_TRANSACTION_IS_NOT_FINISHED_YET=524293;
		/// <summary>SK 결제 Response. 알 수 없는 오류</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_UNKNOWN=524294;
		/// <summary>SK 결제 Response. 클라이언트 Protocol 틀림</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_CLIENT_INVALID=524295;
		/// <summary>SK 결제 Response. 사용자에 의해결제 취소됨</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_PAYMENT_CANCELLED=524296;
		/// <summary>SK 결제 Response. SERVER Protocol 틀림</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_INVALID=524297;
		/// <summary>SK 결제 Response. 결제를 할 수 없는 단말기임.일부 제조단말기</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_DEVICE_NOT_ALLOWED=524298;
		/// <summary>주문 확정에 실패 했거나, 정산처리된 주문건이 아님.</summary>
		public const int HSP_RESULT_CODE_PAYMENT_CONFIRM_ORDER_FAIL=524300;
		/// <summary>SK 결제 Response. 요청 시간이 초과된 경우</summary>
		public const int HSP_RESULT_CODE_PAYMENT_SK_TIMEOUT=524301;
		/// <summary>SK 결제 Response. 사용자가 구매를 할 수 없는 경우, 일부 미성년자</summary>
		public const int HSP_RESULT_CODE_PAYMENT_USER_NOT_ALLOW_TO_PURCHASE=524302;
		/// <summary>앱스토어 결제 실패(IOS)</summary>
		public const int HSP_RESULT_CODE_PAYMENT_APPSTORE_PAYMENT_FAILED=524303;
		/// <summary>결제 서버 점검 (IOS)</summary>
		public const int HSP_RESULT_CODE_PAYMENT_APPSTORE_UNDER_MAINTENANCE=524304;
		/// <summary>Mandantory 파라메터 없음.</summary>
		public const int HSP_RESULT_CODE_PAYMENT_COM_MANDATOR_PARA=655361;
		/// <summary>ProductId 이상</summary>
		public const int HSP_RESULT_CODE_PAYMENT_COM_CHECK_PRODUCT=655362;
		/// <summary>Internal Development SelectTx Fail</summary>
		public const int HSP_RESULT_CODE_PAYMENT_COM_SELECT_TX=655363;
		/// <summary>Internal Development Exception 발생</summary>
		public const int HSP_RESULT_CODE_PAYMENT_COM_UNEXPECTED=655364;
		/// <summary>Internal Development DB처리 실패</summary>
		public const int HSP_RESULT_CODE_PAYMENT_COM_DB=655365;
		/// <summary>결제취소 실패</summary>
		public const int HSP_RESULT_CODE_PAYMENT_PRP_GATEWAY_ERROR=655617;
		/// <summary>14세 미만 결제 제한</summary>
		public const int HSP_RESULT_CODE_PAYMENT_PRP_PARENT_AGREE=655618;
		/// <summary>결제 동의 오류</summary>
		public const int HSP_RESULT_CODE_PAYMENT_PRP_PAYMENT_AGREE=655619;
		public const int HSP_RESULT_CODE_PAYMENT_PRP_OVER_LIMIT=655620;
		/// <summary>네트워크가 끊어진 상태</summary>
		public const int HSP_RESULT_CODE_PAYMENT_PRP_NETWORK=655621;
		/// <summary>인앱결제 개발자리포지토리에 Invalid Receipt Data 값 저장</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_ABNOMAL_RECEIPT=655873;
		/// <summary>인앱결제 Null Receipt Data Error. ResultDetail값이 Default로 출력됨(apple전용)</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_NULLL_RECEIPT=717314;
		/// <summary>INTERNAL_SERVER_ERROR</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_VERIFY_PRODINFO=655875;
		/// <summary>NETWORK_ERROR</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_VERIFY_NETWORK=717316;
		/// <summary>GIVEITEM TIMEOUT ERROR</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_BILLING_NOTI=717317;
		/// <summary>GIVEITEM DB ERROR</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_GIVEITEM=717318;
		/// <summary>GIVEITEM SERVER ERROR</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_GIVEITEM_NETWORK=717319;
		/// <summary>재처리를 3회 시도하였으나 오류 발생 실패 (개발자 리포지토리에서 해결되지 않음)</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_GIVEITEM_ETC=717320;
		/// <summary>Java Exception Case. 수행 중 Exception이 발생하였음</summary>
		public const int HSP_RESULT_CODE_PAYMENT_ITM_RETRY_LIMIT_END=717567;
		/// <summary>CGP 실행 실패</summary>
		public const int HSP_RESULT_CODE_CGP_LAUNCHING_FAILED=589825;
		/// <summary>HSP 로그인이 필요함</summary>
		public const int HSP_RESULT_CODE_CGP_HSP_LOG_IN_REQUIRED=589826;
		/// <summary>서버 응답에 결과값 이상</summary>
		public const int HSP_RESULT_CODE_CGP_SERVER_RESPONSE_NOT_PROPERLY=589827;
		/// <summary>(ME2DayManager)Fail GetAuthUrl</summary>
		public const int HSP_RESULT_CODE_ME2DAY_GETAUTHURLFAILED=268500993;
		/// <summary>(ME2DayManager)Fail FullAuthorize</summary>
		public const int HSP_RESULT_CODE_ME2DAY_GETFULLAUTHTOKENFAILED=268500994;
		/// <summary>(ME2DayManager)Fail GetFriends</summary>
		public const int HSP_RESULT_CODE_ME2DAY_GETFRIENDSFAILED=268500995;
		/// <summary>(ME2DayManager)Fail GetProfile</summary>
		public const int HSP_RESULT_CODE_ME2DAY_GETPROFILEFAILED=268500996;
		/// <summary>(ME2DayManager)Fail CreatePost</summary>
		public const int HSP_RESULT_CODE_ME2DAY_CREATEPOSTFAILED=268500997;
		/// <summary>HTML 페이지에서 잘못된 파라미터 호출</summary>
		public const int HSP_RESULT_CODE_UILAUNCHER_=268500997;
	}

	/// <summary>
	/// Starts an asynchronous request. The address arrives later through
	/// callback.OnResultPageURLReceive, together with its own HSPResult describing that request.
	/// This object's handle is only used during this call, so it must not be disposed before this
	/// method returns.
	/// </summary>
	public void RequestResultPageURL(HSPRequestResultPageURLCB callback)
	{
		// Logs with no extra arguments. This happens before registration, so the log line appears
		// even if the plugin call below fails.
		EVDANO.Hsp.HSPLog.Debug("Request result page URL", null, null);
		
		// The callback must be registered before the native call. The plugin can only reach the
		// managed side through the integer returned here, and an early reply would find no
		// matching entry. Each call registers a new entry, even when the same callback object is
		// passed more than once.
		int callbackRef = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback( callback );

		// Passes this result's handle and the callback reference together. The plugin then knows
		// which result the page address belongs to and which registered callback to invoke with
		// it.
		HSPUnityPluginController.hsp_result_requestResultPageURL(resultNum, callbackRef);
	}

	/// <summary>
       /// 결과 Page URL 수신 콜백
       /// </summary>
	public interface HSPRequestResultPageURLCB
	{
		/// <summary>
		/// 결과 Page 호출에 필요한 URL 반환하는 함수
		/// </summary>
		/// <param name='url'>결과 Page 호출에 필요한 URL</param>
		/// <param name='result'>요청 결과</param>
		void OnResultPageURLReceive(string url, HSPResult result);
	}
	
	/// <summary>
       /// Hsp API 서버에서 보낸 결과 코드 반환
       /// </summary>
	public int GetCode()
	{
		// Compare this against the HSPResultCode constants. Some numbers appear under more than
		// one name. For example, 524290 is both HSP_RESULT_CODE_GETMATCH and
		// HSP_RESULT_CODE_PAYMENT_PRODUCT_REQUEST_INVALID_IDENTIFIER, and 589825 is both
		// GETRELEASEDGAMECLIENTLIST and CGP_LAUNCHING_FAILED. Use GetDomain to tell such codes
		// apart. Codes can also be negative, as with HSP_RESULT_CODE_EXIST_SNO = -2130706430, so
		// do not treat them as unsigned.
		// Returned as read from the plugin with no mapping. A value matching no constant is passed
		// through unchanged.
		return HSPUnityPluginController.hsp_result_getCode(resultNum);
	}
	
	/// <summary>
       /// Hsp API 서버에서 보낸 도메인 반환
       /// </summary>
	public string GetDomain()
	{
		// Expected to match one of the HSPResultDomain strings, such as "PAYMENTSERVICE" or
		// "CGPSERVICE". Comparisons against those constants are exact and case-sensitive with
		// ordinary string equality.
		// Like ToString, this makes a fresh native read and conversion on each call. Keep the
		// value in a local if it is needed more than once.
		return EVDANO.Hsp.Util.GetSystemString( HSPUnityPluginController.hsp_result_getDomain(resultNum) );
	}

	/// <summary>
       /// Hsp API 서버에서 보낸 상세 정보 반환
       /// </summary>
	public string GetDetail()
	{
		// Free-form detail text from the plugin. Show it or log it, but do not branch on it. The
		// code and domain are the values meant for comparison.
		// Returns a managed copy, which can be used after Dispose.
		return EVDANO.Hsp.Util.GetSystemString( HSPUnityPluginController.hsp_result_getDetail(resultNum) );
	}

	/// <summary>
       /// Hsp API 호출 결과가 성공인지 체크
       /// </summary>
	public bool IsSuccess()
	{
		// Reads the plugin's own success flag rather than testing GetCode() ==
		// HSP_RESULT_CODE_SUCCESS here. Use this to decide success, and use GetCode only to pick
		// the reason for a failure.
		return HSPUnityPluginController.hsp_result_isSuccess(resultNum);
	}
		
}
