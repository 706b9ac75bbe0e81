// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the signed-in member's own profile.
// Each report, image change, certification request and confirmation stores its value in the
// member's profile record (HSPUnityPluginActivity.Profile.cs), sends its my-profile change event
// with the new value, and answers.
using System;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        const string MyProfileChangeEvent = "hsp_myProfile_addMyProfileChangeListener_onMyProfile";

        /// <summary>The record behind a number that holds the signed-in member's profile, else null.</summary>
        static ProfileRecord MyProfileOf(int myProfileNum)
        {
            ProfileRecord profile = Get<ProfileRecord>(myProfileNum);
            return profile != null && profile.MemberNo == memberNo ? profile : null;
        }

        /// <summary>
        /// Serves a change of my profile: unless it cannot be served (not signed in, not my profile,
        /// a refusal), stores it, sends the change event (when named) with the value the store gives
        /// (the events that carry no value do not read it), and answers the handler.
        /// </summary>
        static void MyProfileChange(string handler, int myProfileNum, int handlerNum, string change, Func<ProfileRecord, object> store,
            string refusal = null, int refusalCode = Code.HSP_RESULT_CODE_INVALID_PARAMETER)
        {
            ProfileRecord profile = MyProfileOf(myProfileNum);
            int failure = ProfileRefusal(profile);
            if (failure == 0 && refusal != null)
            {
                failure = Failure(refusalCode, refusal);
            }
            if (failure != 0)
            {
                Send(handler, handlerNum, failure);
                return;
            }
            object value = store(profile);
            if (change != null)
            {
                Send(MyProfileChangeEvent + change, value);
            }
            Send(handler, handlerNum, Success());
        }

        /// <summary>Loading brings all of my profile's properties, so it sends the all-properties event.</summary>
        public static void hsp_myProfile_loadMyProfile(int handlerNum)
        {
            if (IsSignedIn())
            {
                Send(MyProfileChangeEvent + "AllPropertiesChange");
            }
            Send("hsp_myProfile_loadMyProfile_onMyProfileLoad", handlerNum, IsSignedIn() ? Issue(ProfileOf(memberNo)) : 0, SignedInResult());
        }

        public static void hsp_myProfile_reportNickname(int myProfileNum, string nickname, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportNickname_onReport", myProfileNum, handlerNum, "NicknameChange",
                p => { p.NicknameChanged = true; return p.Nickname = nickname; }, string.IsNullOrEmpty(nickname) ? "Empty nickname" : null);
        }

        public static void hsp_myProfile_reportTodayWords(int myProfileNum, string todayWords, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportTodayWords_onReport", myProfileNum, handlerNum, "TodayWordsChange", p => p.TodayWords = todayWords);
        }

        public static void hsp_myProfile_uploadProfileImage(int myProfileNum, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_uploadProfileImage_onUpload", myProfileNum, handlerNum, "ImageChange", p => p.ImageDeleted = false);
        }

        public static void hsp_myProfile_deleteProfileImage(int myProfileNum, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_deleteProfileImage_onDelete", myProfileNum, handlerNum, "ImageChange", p => p.ImageDeleted = true);
        }

        public static void hsp_myProfile_requestCertificationNo(int myProfileNum, string phoneNo, int handlerNum)
        {
            hsp_myProfile_requestCertificationNo(myProfileNum, phoneNo, null, handlerNum);
        }

        public static void hsp_myProfile_requestCertificationNo(int myProfileNum, string phoneNo, string email, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_requestCertificationNo_onReport", myProfileNum, handlerNum, "PhoneNoChange",
                p => { p.Email = email; return p.PhoneNo = phoneNo; },
                string.IsNullOrEmpty(phoneNo) ? "Empty phone number" : null, Code.HSP_RESULT_CODE_INVALID_PHONENUMBER);
        }

        /// <summary>Keeps the certification number as given; the number itself has no change event.</summary>
        public static void hsp_myProfile_reportPhoneNo(int myProfileNum, int certificationNo, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportPhoneNo_onReport", myProfileNum, handlerNum, null, p => p.CertificationNo = certificationNo);
        }

        /// <summary>The change event carries the age that the new birth date gives.</summary>
        public static void hsp_myProfile_reportBirthDate(int myProfileNum, int year, int month, int day, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportBirthDate_onReport", myProfileNum, handlerNum, "BirthDateChange",
                p => { p.BirthDate = year * 10000 + month * 100 + day; return ProfileAge(p); });
        }

        public static void hsp_myProfile_reportGender(int myProfileNum, int gender, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportGender_onReport", myProfileNum, handlerNum, "GenderChange", p => p.Gender = gender);
        }

        public static void hsp_myProfile_reportIdpID(int myProfileNum, int idpCode, string id, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportIdpID_onReport", myProfileNum, handlerNum, "IdpIDChange", p => p.IdpIDs[idpCode] = id);
        }

        public static void hsp_myProfile_reportGameUserData(int myProfileNum, string gameUserData, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_reportGameUserData_onReport", myProfileNum, handlerNum, "GameUserDataChange", p => p.GameUserData = gameUserData);
        }

        public static void hsp_myProfile_confirmToExposeOnline(int myProfileNum, bool confirm, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_confirmToExposeOnline_onConfirm", myProfileNum, handlerNum, "ExposeOnlineChange", p => p.OnlineExposed = confirm);
        }

        public static void hsp_myProfile_confirmToExposeAge(int myProfileNum, bool confirm, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_confirmToExposeAge_onConfirm", myProfileNum, handlerNum, "ExposeAgeChange", p => p.AgeExposed = confirm);
        }

        public static void hsp_myProfile_confirmToExposeGender(int myProfileNum, bool confirm, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_confirmToExposeGender_onConfirm", myProfileNum, handlerNum, "ExposeGenderChange", p => p.GenderExposed = confirm);
        }

        public static void hsp_myProfile_confirmToExposeIdpID(int myProfileNum, int idpCode, bool confirm, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_confirmToExposeIdpID_onConfirm", myProfileNum, handlerNum, "ExposeIdpIDChange",
                p => confirm ? p.IdpIDsExposed.Add(idpCode) : p.IdpIDsExposed.Remove(idpCode));
        }

        public static void hsp_myProfile_confirmToUseAddressbook(int myProfileNum, bool confirm, int handlerNum)
        {
            MyProfileChange("hsp_myProfile_confirmToUseAddressbook_onConfirm", myProfileNum, handlerNum, "UseAddressBookChange", p => p.UseAddressBook = confirm);
        }

        public static string hsp_myProfile_toString(int myProfileNum)
        {
            return ProfileRead(myProfileNum, p => string.Format("memberNo={0}, nickname={1}, phoneNo={2}, useAddressBook={3}",
                p.MemberNo, p.Nickname, p.PhoneNo, p.UseAddressBook));
        }

        /// <summary>A guest member has no Hangame ID, and no call here gives one.</summary>
        public static string hsp_myProfile_getHangameID(int myProfileNum) { return null; }
        public static bool hsp_myProfile_useAddressBook(int myProfileNum) { return ProfileRead(myProfileNum, p => p.UseAddressBook); }
        public static string hsp_myProfile_getPhoneNo(int myProfileNum) { return ProfileRead(myProfileNum, p => p.PhoneNo); }
    }
}
