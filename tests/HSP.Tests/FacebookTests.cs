/*
 * Tests the Facebook calls on a signed-in session: OAuth info after login, mapping Facebook ids to
 * member numbers, feeds and verification after logout, and image uploads. Each test starts the SDK
 * and logs in through Login, passes callbacks made by Sdk.Callback, and reads each Answer's result
 * and arguments right after the calls, so it relies on every callback having run by then.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class FacebookTests
    {
        /// <summary>
        /// Starts the SDK and logs in with false as the flag, returning the login result so a test
        /// can assert on it or ignore it.
        /// </summary>
        static HSPResult Login()
        {
            Sdk.Start();
            HSPFacebook.Login(false, Sdk.Callback<HSPFacebook.HSPFacebookLoginCB>(out Answer login));
            return login.Result;
        }

        [Fact]
        public void ALoginGivesOAuthInfoWithItsTokenAndAProfilePerIdAsked()
        {
            Assert.True(Login().IsSuccess());
            HSPOAuth20 oAuth = HSPFacebook.GetOAuthInfo();
            Assert.Equal("FACEBOOK", oAuth.GetServiceProvider());
            Assert.True(oAuth.HasAccessToken());
            Assert.False(string.IsNullOrEmpty(oAuth.GetAccessToken()));

            HSPFacebook.QueryHSPMemberNos(new List<string> { "fb-a", "fb-b" }, Sdk.Callback<HSPFacebook.HSPFacebookQueryHSPMemberNosCB>(out Answer query));
            HSPFacebook.RequestUserName("fb-a", Sdk.Callback<HSPFacebook.HSPFacebookRequestUserNameCB>(out Answer name));
            HSPFacebook.SendAppRequest(new List<string> { "fb-a", "fb-b" }, "Join me", Sdk.Callback<HSPFacebook.HSPFacebookSendAppRequestCB>(out Answer request));

            // The profiles come back in the order the ids were asked, each with its own member
            // number; only the first is checked as a friend.
            List<HSPFacebookProfile> profiles = query.Arg<List<HSPFacebookProfile>>(0);
            Assert.True(query.Result.IsSuccess());
            Assert.Equal(new[] { "fb-a", "fb-b" }, profiles.ConvertAll(p => p.GetFacebookId()));
            Assert.NotEqual(profiles[0].GetMemberNo(), profiles[1].GetMemberNo());
            Assert.True(profiles[0].IsMyFriend());
            Assert.Contains("fb-a", name.Arg<string>(0));
            Assert.True(request.Result.IsSuccess());
        }

        [Fact]
        public void VerifyFeedsAndOAuthInfoFollowTheSignedInFlag()
        {
            Login();
            HSPFacebook.Logout(Sdk.Callback<HSPFacebook.HSPFacebookLogoutCB>(out Answer logout));
            HSPFacebook.VerifyAuthentication(Sdk.Callback<HSPFacebook.HSPFacebookVerifyAuthenticationCB>(out Answer signedOut));
            // Logout makes both verification and a feed with false as the first argument fail with
            // NOT_LOGIN, and clears the OAuth info.
            HSPFacebook.Feed(false, "m", null, null, null, null, null, Sdk.Callback<HSPFacebook.HSPFacebookFeedCB>(out Answer unauthenticated));
            Assert.True(logout.Result.IsSuccess());
            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, unauthenticated.Result.GetCode());
            Assert.Null(HSPFacebook.GetOAuthInfo());

            // With true as its first argument, FeedByUI succeeds after the logout, and the
            // verification that follows succeeds too, so this call signs the member in again.
            HSPFacebook.FeedByUI(true, "m", null, null, null, null, null, Sdk.Callback<HSPFacebook.HSPFacebookFeedByUICB>(out Answer authenticated));
            HSPFacebook.VerifyAuthentication(Sdk.Callback<HSPFacebook.HSPFacebookVerifyAuthenticationCB>(out Answer signedIn));
            Assert.True(authenticated.Result.IsSuccess());
            Assert.True(signedIn.Result.IsSuccess());
        }

        [Fact]
        public void UploadsNeedTheImageFileWhichTheScreenshotFormsCapture()
        {
            Login();
            HSPFacebook.UploadImage(false, "m", "missing.png", Sdk.Callback<HSPFacebook.HSPFacebookUploadImageCB>(out Answer missing));
            HSPFacebook.UploadScreenShot(false, "m", Sdk.Callback<HSPFacebook.HSPFacebookUploadScreenShotCB>(out Answer shot));
            HSPFacebook.UploadScreenShotByUI(false, "m", Sdk.Callback<HSPFacebook.HSPFacebookUploadScreenShotByUICB>(out Answer shotByUI));
            // The screenshot uploads above leave facebookScreenShot.png in the working folder,
            // which lets this upload succeed where missing.png fails; the file is deleted at the
            // end so the next run starts without it.
            HSPFacebook.UploadImage(false, "m", "facebookScreenShot.png", Sdk.Callback<HSPFacebook.HSPFacebookUploadImageCB>(out Answer image));

            Assert.Equal(Code.HSP_RESULT_CODE_NOT_FOUND_FILE, missing.Result.GetCode());
            Assert.True(shot.Result.IsSuccess());
            Assert.True(shotByUI.Result.IsSuccess());
            Assert.True(image.Result.IsSuccess());
            File.Delete("facebookScreenShot.png");
        }

        [Fact]
        public void AnIdKeepsItsMemberNoAndAnEmptyIdFails()
        {
            Login();
            HSPFacebook.QueryHSPMemberNos(new List<string> { "fb-same" }, Sdk.Callback<HSPFacebook.HSPFacebookQueryHSPMemberNosCB>(out Answer first));
            // Asking for the same id twice returns a profile per entry, each with the member
            // number the first query gave.
            HSPFacebook.QueryHSPMemberNos(new List<string> { "fb-same", "fb-same" }, Sdk.Callback<HSPFacebook.HSPFacebookQueryHSPMemberNosCB>(out Answer again));
            // One empty id fails the whole query with INVALID_PARAMETER and an empty list, so fb-a
            // gets no profile either.
            HSPFacebook.QueryHSPMemberNos(new List<string> { "fb-a", "" }, Sdk.Callback<HSPFacebook.HSPFacebookQueryHSPMemberNosCB>(out Answer emptyId));
            HSPFacebook.RequestUserName("", Sdk.Callback<HSPFacebook.HSPFacebookRequestUserNameCB>(out Answer noName));
            // An empty recipient list is rejected in the same way as an empty id.
            HSPFacebook.SendAppRequest(new List<string>(), "m", Sdk.Callback<HSPFacebook.HSPFacebookSendAppRequestCB>(out Answer nobody));

            long memberNo = first.Arg<List<HSPFacebookProfile>>(0)[0].GetMemberNo();
            Assert.All(again.Arg<List<HSPFacebookProfile>>(0), p => Assert.Equal(memberNo, p.GetMemberNo()));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, emptyId.Result.GetCode());
            Assert.Empty(emptyId.Arg<List<HSPFacebookProfile>>(0));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, noName.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, nobody.Result.GetCode());
        }
    }
}
