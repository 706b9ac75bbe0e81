// Stand-in for the Java side (see HSPUnityPluginActivity.cs): members' profiles and detailed
// profiles. One record is kept per member number; what the signed-in member reports is stored in
// it (HSPUnityPluginActivity.MyProfile.cs). Profile, my-profile and detailed-profile numbers all
// point at such a record.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>What is kept of a member's profile.</summary>
        class ProfileRecord
        {
            public long MemberNo;
            public string Nickname, TodayWords, PhoneNo, Email, GameUserData;
            public int CertificationNo, Gender;
            /// <summary>The reported birth date as yyyyMMdd; 0 until reported.</summary>
            public int BirthDate;
            public bool NicknameChanged, ImageDeleted, OnlineExposed, AgeExposed, GenderExposed, UseAddressBook;
            /// <summary>Set by hsp_profile_loadDetailedProfile; until then no detailed profile is held.</summary>
            public bool DetailedLoaded;
            public readonly Dictionary<int, string> IdpIDs = new Dictionary<int, string>();
            public readonly HashSet<int> IdpIDsExposed = new HashSet<int>();
            /// <summary>Punishment count and end date by punishment type.</summary>
            public readonly Dictionary<int, KeyValuePair<int, DateTime>> Punishments = new Dictionary<int, KeyValuePair<int, DateTime>>();
        }

        static readonly Dictionary<long, ProfileRecord> profiles = new Dictionary<long, ProfileRecord>();

        static ProfileRecord ProfileOf(long member)
        {
            ProfileRecord profile;
            if (!profiles.TryGetValue(member, out profile))
            {
                profiles[member] = profile = new ProfileRecord { MemberNo = member };
            }
            return profile;
        }

        /// <summary>Reads the record of a profile number; an unknown number gives the default.</summary>
        static T ProfileRead<T>(int profileNum, Func<ProfileRecord, T> read)
        {
            ProfileRecord profile = Get<ProfileRecord>(profileNum);
            return profile == null ? default(T) : read(profile);
        }

        /// <summary>A failure's number when the call cannot be served (not signed in, unknown profile), else 0.</summary>
        static int ProfileRefusal(ProfileRecord profile)
        {
            return !IsSignedIn() ? SignedInResult() : profile == null ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Unknown profile") : 0;
        }

        /// <summary>Answers a request about members: count, one item per member, result.</summary>
        static void ProfileSendList<T>(string handler, int handlerNum, IEnumerable<long> memberNos, Func<long, T> item)
        {
            List<T> items = IsSignedIn() ? memberNos.Select(item).ToList() : new List<T>();
            Send(handler, handlerNum, items.Count, items, SignedInResult());
        }

        /// <summary>The member's last sign-in here, or null.</summary>
        static DateTime? ProfileLastSignIn(long member)
        {
            return signIns.Where(s => s.Key == member).Select(s => (DateTime?)s.Value).LastOrDefault();
        }

        /// <summary>The game a member played here: this game once the member signed in, else 0.</summary>
        static int ProfilePlayedGame(long member)
        {
            return ProfileLastSignIn(member) == null ? 0 : gameNo;
        }

        static int ProfileAge(ProfileRecord profile)
        {
            DateTime today = DateTime.UtcNow;
            return profile.BirthDate == 0 ? 0 : (today.Year * 10000 + today.Month * 100 + today.Day - profile.BirthDate) / 10000;
        }

        /// <summary>The image address on the launching server; null once the member deleted the image.</summary>
        static string ProfileImageUrl(long member, bool isThumbnail)
        {
            ProfileRecord profile;
            return profiles.TryGetValue(member, out profile) && profile.ImageDeleted ? null
                : ConfigurationUrlOf(string.Format("profile/{0}/{1}", member, isThumbnail ? "thumbnail" : "image"));
        }

        static KeyValuePair<int, DateTime> ProfilePunishment(ProfileRecord profile, int type)
        {
            KeyValuePair<int, DateTime> punishment;
            return profile.Punishments.TryGetValue(type, out punishment) ? punishment : new KeyValuePair<int, DateTime>(0, DateTime.MinValue);
        }

        /// <summary>For tests only: punishes a member, as the platform's operators do (no call of the plugin does).</summary>
        public static void ProfilePunish(long member, int type, int count, DateTime end)
        {
            ProfileOf(member).Punishments[type] = new KeyValuePair<int, DateTime>(count, end);
        }

        public static void hsp_profile_loadProfiles(long[] memberNos, int handlerNum)
        {
            ProfileSendList("hsp_profile_loadProfiles_onProfilesLoad", handlerNum, memberNos, m => Issue(ProfileOf(m)));
        }

        public static void hsp_profile_requestProfileImageUrls(long[] memberNos, bool isThumbnail, int handlerNum)
        {
            ProfileSendList("hsp_profile_requestProfileImageUrls_onProfileImageUrlsReceive", handlerNum, memberNos, m => ProfileImageUrl(m, isThumbnail));
        }

        /// <summary>The current game of each member asked for (a map: each member once): this game for the signed-in member, else 0.</summary>
        public static void hsp_profile_queryCurrentGameNos(long[] memberNos, int handlerNum)
        {
            ProfileSendList("hsp_profile_queryCurrentGameNos_onCurrentGameNosReceive", handlerNum, memberNos.Distinct(),
                m => new object[] { m, m == memberNo ? gameNo : 0 });
        }

        public static void hsp_profile_loadDetailedProfile(int profileNum, int handlerNum)
        {
            ProfileRecord profile = Get<ProfileRecord>(profileNum);
            int failure = ProfileRefusal(profile);
            if (failure == 0)
            {
                profile.DetailedLoaded = true;
            }
            Send("hsp_profile_loadDetailedProfile_onDetailedProfileLoad", handlerNum, failure == 0 ? Issue(profile) : -1, failure == 0 ? Success() : failure);
        }

        public static int hsp_profile_getDetailedProfile(int profileNum)
        {
            ProfileRecord profile = Get<ProfileRecord>(profileNum);
            return profile != null && profile.DetailedLoaded ? Issue(profile) : -1;
        }

        public static string hsp_profile_toString(int profileNum)
        {
            return ProfileRead(profileNum, p => string.Format("memberNo={0}, nickname={1}", p.MemberNo, p.Nickname));
        }

        public static long hsp_profile_getMemberNo(int profileNum) { return ProfileRead(profileNum, p => p.MemberNo); }
        public static string hsp_profile_getNickname(int profileNum) { return ProfileRead(profileNum, p => p.Nickname); }
        public static bool hsp_profile_isValid(int profileNum) { return ProfileRead(profileNum, p => true); }
        public static bool hsp_profile_isOnlineExposed(int profileNum) { return ProfileRead(profileNum, p => p.OnlineExposed); }
        public static int hsp_profile_getRecentPlayedGameNo(int profileNum) { return ProfileRead(profileNum, p => ProfilePlayedGame(p.MemberNo)); }

        public static string hsp_profile_getLastLoginDate(int profileNum)
        {
            DateTime? last = ProfileRead(profileNum, p => ProfileLastSignIn(p.MemberNo));
            return last == null ? null : NativeDate(last.Value);
        }

        public static string hsp_profile_getProfileImageURL(int profileNum, bool isThumbnail)
        {
            return ProfileRead(profileNum, p => ProfileImageUrl(p.MemberNo, isThumbnail));
        }

        public static string hsp_profile_getProfileImageURL2(long memberNo, bool isThumbnail)
        {
            return ProfileImageUrl(memberNo, isThumbnail);
        }

        public static string hsp_detailedProfile_toString(int detailedProfileNum)
        {
            return ProfileRead(detailedProfileNum, p => string.Format("memberNo={0}, age={1}, gender={2}, todayWords={3}",
                p.MemberNo, ProfileAge(p), (HSPDetailedProfile.HSPGender)p.Gender, p.TodayWords));
        }

        /// <summary>The relation of one member to another kept by the social graph: a block, else a follow, else none.</summary>
        static int ProfileRelation(long from, long to)
        {
            List<long> kept;
            return socialBlocking.TryGetValue(from, out kept) && kept.Contains(to) ? (int)HSPDetailedProfile.HSPRelationType.HSP_RELATIONTYPE_BLOCK
                : socialFollowing.TryGetValue(from, out kept) && kept.Contains(to) ? (int)HSPDetailedProfile.HSPRelationType.HSP_RELATIONTYPE_FOLLOW
                : (int)HSPDetailedProfile.HSPRelationType.HSP_RELATIONTYPE_NONE;
        }

        /// <summary>Nothing here makes an admin.</summary>
        public static bool hsp_detailedProfile_isAdmin(int detailedProfileNum) { return false; }
        public static int hsp_detailedProfile_getRelationTypeFromMe(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => ProfileRelation(memberNo, p.MemberNo)); }
        public static int hsp_detailedProfile_getRelationTypeToMe(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => ProfileRelation(p.MemberNo, memberNo)); }

        public static bool hsp_detailedProfile_isNicknameChanged(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.NicknameChanged); }
        public static int hsp_detailedProfile_getAge(int detailedProfileNum) { return ProfileRead(detailedProfileNum, ProfileAge); }
        public static int hsp_detailedProfile_getGender(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.Gender); }
        public static string hsp_detailedProfile_getTodayWords(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.TodayWords); }
        public static bool hsp_detailedProfile_isAgeExposed(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.AgeExposed); }
        public static bool hsp_detailedProfile_isGenderExposed(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.GenderExposed); }
        public static string hsp_detailedProfile_getGameUserData(int detailedProfileNum) { return ProfileRead(detailedProfileNum, p => p.GameUserData); }

        public static int hsp_detailedProfile_getPunishmentCount(int detailedProfileNum, int type)
        {
            return ProfileRead(detailedProfileNum, p => ProfilePunishment(p, type).Key);
        }

        /// <summary>An unpunished member's end date is the earliest date.</summary>
        public static string hsp_detailedProfile_getPunishmentEndDate(int detailedProfileNum, int type)
        {
            return ProfileRead(detailedProfileNum, p => NativeDate(ProfilePunishment(p, type).Value));
        }

        public static bool hsp_detailedProfile_isIdpIDExposed(int detailedProfileNum, int code)
        {
            return ProfileRead(detailedProfileNum, p => p.IdpIDsExposed.Contains(code));
        }

        public static string hsp_detailedProfile_getIdpID(int detailedProfileNum, int code)
        {
            return ProfileRead(detailedProfileNum, p => p.IdpIDs.TryGetValue(code, out string id) ? id : null);
        }

        /// <summary>The played games as the count and then each game number.</summary>
        public static string hsp_detailedProfile_getPlayedGameNoList(int detailedProfileNum)
        {
            return ProfileRead(detailedProfileNum, p =>
            {
                string res = string.Empty;
                int[] games = ProfileLastSignIn(p.MemberNo) == null ? new int[0] : new[] { gameNo };
                Add(ref res, new object[] { games.Length, games });
                return res;
            });
        }
    }
}
