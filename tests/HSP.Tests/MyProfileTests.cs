/*
 * Exercises the signed-in member's own profile through the plugin's public calls. Each call is
 * answered through a recording callback from Sdk.Callback, and its Answer is read straight after
 * the call, so the callback must already have run when the call returns. Load and Detailed are
 * shared with ProfileTests: Load starts or signs in through Sdk.Start and fetches the member's
 * profile, while Detailed fetches the fuller profile of any profile object. All tests share one
 * SDK instance and its signed-in state, so values set in one test stay visible to later ones, and
 * the sign-out test relies on the next Sdk.Start signing in again. Each test that watches change
 * events adds a fresh listener, and that listener only hears what happens after it is added.
 */
using System;
using System.Linq;
using Xunit;
using Gender = HSPDetailedProfile.HSPGender;
using Idp = HSPDetailedProfile.HSPIDPCode;

namespace HSP.Tests
{
    public class MyProfileTests
    {
        /// <summary>The signed-in member's profile, loaded as a game does.</summary>
        internal static HSPMyProfile Load()
        {
            Sdk.Start();
            // Answer.Result and Arg assert that the callback was called exactly once, so a second
            // answer or no answer fails the test here instead of returning stale data.
            HSPMyProfile.LoadMyProfile(Sdk.Callback<HSPMyProfile.HSPLoadMyProfileCB>(out Answer load));
            Assert.True(load.Result.IsSuccess());
            return load.Arg<HSPMyProfile>(0);
        }

        /// <summary>
        /// Also accepts an HSPMyProfile, since the tests pass the member's own profile; the
        /// returned object is the first argument the callback received.
        /// </summary>
        internal static HSPDetailedProfile Detailed(HSPProfile profile)
        {
            profile.LoadDetailedProfile(Sdk.Callback<HSPProfile.HSPLoadDetailedProfileCB>(out Answer load));
            Assert.True(load.Result.IsSuccess());
            return load.Arg<HSPDetailedProfile>(0);
        }

        [Fact]
        public void LoadMyProfileAndReportANickname()
        {
            HSPMyProfile me = Load();
            me.ReportNickname("Hero", Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out Answer report));

            Assert.True(report.Result.IsSuccess());
            Assert.Equal(HSPCore.GetInstance().GetMemberNo(), me.GetMemberNo());
            // Reloading from scratch shows the nickname was stored beyond this object, not only
            // cached on it.
            Assert.Equal("Hero", Load().GetNickname());
        }

        [Fact]
        public void AChangeListenerHearsTheNewNickname()
        {
            HSPMyProfile me = Load();
            HSPMyProfile.AddMyProfileChangeListener(Sdk.Callback<HSPMyProfile.HSPChangeMyProfileListener>(out Answer changes));
            me.ReportNickname("Sky", Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out _));

            // Arg asserts a single call, so reporting one nickname must raise exactly one event on
            // this listener.
            Assert.Equal("Sky", changes.Arg<string>(0));
            Assert.Equal("OnMyProfileNicknameChange", changes.Calls[0].Method);
        }

        [Fact]
        public void EachReportAndConfirmationIsReadBackAndSendsItsChangeEvent()
        {
            HSPMyProfile me = Load();
            HSPMyProfile.AddMyProfileChangeListener(Sdk.Callback<HSPMyProfile.HSPChangeMyProfileListener>(out Answer changes));
            // Birth on 1 January means the birthday has passed on every day the test can run, so
            // the expected age is just the year difference, taken in UTC.
            int age = DateTime.UtcNow.Year - 1991;

            me.ReportTodayWords("Hello", Sdk.Callback<HSPMyProfile.HSPReportTodayWordsCB>(out Answer words));
            me.RequestCertificationNo("010-1234", "a@b.c", Sdk.Callback<HSPMyProfile.HSPRequestCertificationNoCB>(out Answer phone));
            me.ReportPhoneNo(123, Sdk.Callback<HSPMyProfile.HSPReportPhoneNoCB>(out Answer cert));
            me.ReportBirthDate(1991, 1, 1, Sdk.Callback<HSPMyProfile.HSPReportBirthDateCB>(out Answer birth));
            me.ReportGender(Gender.HSP_GENDER_FEMALE, Sdk.Callback<HSPMyProfile.HSPReportGenderCB>(out Answer gender));
            me.ReportIdpID(Idp.HSP_IDP_TWITTER, "tw1", Sdk.Callback<HSPMyProfile.HSPReportIdpIDCB>(out Answer idp));
            me.ReportGameUserData("lv9", Sdk.Callback<HSPMyProfile.HSPReportGameUserDataCB>(out Answer data));
            me.ConfirmToExposeOnline(true, Sdk.Callback<HSPMyProfile.HSPConfirmToExposeOnlineCB>(out Answer online));
            me.ConfirmToExposeAge(true, Sdk.Callback<HSPMyProfile.HSPConfirmToExposeAgeCB>(out Answer ageShown));
            me.ConfirmToExposeGender(true, Sdk.Callback<HSPMyProfile.HSPConfirmToExposeGenderCB>(out Answer genderShown));
            me.ConfirmToExposeIdpID(Idp.HSP_IDP_TWITTER, true, Sdk.Callback<HSPMyProfile.HSPConfirmToExposeIdpIDCB>(out Answer idpShown));
            me.ConfirmToUseAddressbook(true, Sdk.Callback<HSPMyProfile.HSPConfirmToUseAddressbookCB>(out Answer book));

            Assert.All(new[] { words, phone, cert, birth, gender, idp, data, online, ageShown, genderShown, idpShown, book }, a => Assert.True(a.Result.IsSuccess()));
            // Twelve calls give eleven events: the certification request and the phone report
            // together raise one PhoneNo event carrying the requested number, the birth date event
            // carries the computed age rather than the date, and both IdP events have no first
            // argument, which FirstOrDefault turns into null.
            Assert.Equal(new object[] { "Hello", "010-1234", age, Gender.HSP_GENDER_FEMALE, null, "lv9", true, true, true, null, true },
                changes.Calls.Select(c => c.Args.FirstOrDefault()));
            // Stripping the prefix and the suffix turns each method name, such as
            // OnMyProfileTodayWordsChange, into TodayWords, and the order must match the order of
            // the calls above.
            Assert.Equal(new[] { "TodayWords", "PhoneNo", "BirthDate", "Gender", "IdpID", "GameUserData", "ExposeOnline", "ExposeAge", "ExposeGender", "ExposeIdpID", "UseAddressBook" },
                changes.Calls.Select(c => c.Method.Replace("OnMyProfile", "").Replace("Change", "")));
            Assert.Equal("010-1234", me.GetPhoneNo());
            Assert.True(me.UseAddressBook());
            Assert.True(me.IsOnlineExposed());
            // A freshly loaded fuller profile must carry the reported words, age, gender, Twitter
            // ID and game data.
            HSPDetailedProfile detailed = Detailed(me);
            Assert.Equal(("Hello", age, Gender.HSP_GENDER_FEMALE, "tw1", "lv9"),
                (detailed.GetTodayWords(), detailed.GetAge(), detailed.GetGender(), detailed.GetIdpID(Idp.HSP_IDP_TWITTER), detailed.GetGameUserData()));
            Assert.True(detailed.IsAgeExposed() && detailed.IsGenderExposed() && detailed.IsIdpIDExposed(Idp.HSP_IDP_TWITTER));
            // Exposure is kept per identity provider: only Twitter was confirmed, so Facebook
            // stays unexposed.
            Assert.False(detailed.IsIdpIDExposed(Idp.HSP_IDP_FACEBOOK));
        }

        [Fact]
        public void DeletingTheImageDropsItsUrlAndUploadingBringsItBack()
        {
            HSPMyProfile me = Load();
            HSPMyProfile.AddMyProfileChangeListener(Sdk.Callback<HSPMyProfile.HSPChangeMyProfileListener>(out Answer changes));

            me.DeleteProfileImage(Sdk.Callback<HSPMyProfile.HSPDeleteProfileImageCB>(out Answer delete));
            Assert.True(delete.Result.IsSuccess());
            // After the delete there is no image, so the URL comes back null.
            Assert.Null(me.GetProfileImageURL(false));

            me.UploadProfileImage(Sdk.Callback<HSPMyProfile.HSPUploadProfileImageCB>(out Answer upload));
            Assert.True(upload.Result.IsSuccess());
            // The upload produces a localhost address, and both the delete and the upload raise
            // OnMyProfileImageChange.
            Assert.StartsWith("http://localhost/", me.GetProfileImageURL(true));
            Assert.Equal(new[] { "OnMyProfileImageChange", "OnMyProfileImageChange" }, changes.Calls.Select(c => c.Method));
        }

        [Fact]
        public void AnEmptyNicknameOrPhoneNumberFailsAndChangesNothing()
        {
            HSPMyProfile me = Load();
            // Known values are set first, with their results ignored, so the test can show that
            // the failing calls below leave them unchanged.
            me.ReportNickname("Kept", Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out _));
            // This overload takes only the phone number.
            me.RequestCertificationNo("010-5555", Sdk.Callback<HSPMyProfile.HSPRequestCertificationNoCB>(out _));

            me.ReportNickname("", Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out Answer nickname));
            me.RequestCertificationNo("", Sdk.Callback<HSPMyProfile.HSPRequestCertificationNoCB>(out Answer phone));

            // An empty nickname counts as an invalid parameter, while an empty phone number has
            // its own code.
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, nickname.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PHONENUMBER, phone.Result.GetCode());
            Assert.Equal(("Kept", "010-5555"), (me.GetNickname(), me.GetPhoneNo()));
        }

        [Fact]
        public void SignedOutTheProfileCannotBeLoadedOrChanged()
        {
            HSPMyProfile me = Load();
            // The profile object loaded while signed in is kept, so the calls below cover a held
            // object as well as a new load.
            HSPCore.GetInstance().Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));

            HSPMyProfile.LoadMyProfile(Sdk.Callback<HSPMyProfile.HSPLoadMyProfileCB>(out Answer load));
            me.ConfirmToExposeOnline(true, Sdk.Callback<HSPMyProfile.HSPConfirmToExposeOnlineCB>(out Answer online));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, load.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, online.Result.GetCode());
        }
    }
}
