/*
 * Drives the Twitter calls through signed-in and signed-out states. One friend relation is seeded
 * before the calls so the name and friend queries have data. Every call hands its result to an
 * Answer made by Sdk.Callback, and all assertions run after the calls finish.
 */
using System.Collections.Generic;
using System.IO;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class TwitterTests
    {
        [Fact]
        public void ASignedInMemberFeedsInEveryFormAndGetsNamesForTheIdsAsked()
        {
            Sdk.Start();
            // Seeds member 43 as a friend of user 42, which the friend list query must then return
            // alone.
            HSPUnityPluginActivity.TwitterAddFriend("42", 43);
            HSPTwitter.Login(false, Sdk.Callback<HSPTwitter.HSPTwitterLoginCB>(out Answer login));
            HSPTwitter.Feed(false, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedCB>(out Answer feed));
            HSPTwitter.FeedByUI(false, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedByUICB>(out Answer feedByUI));
            HSPTwitter.FeedScreenShot(false, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedScreenShotCB>(out Answer shot));
            HSPTwitter.FeedScreenShotByUI(false, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedScreenShotByUICB>(out Answer shotByUI));
            HSPTwitter.FeedImage(false, "m", "twitterScreenShot.png", Sdk.Callback<HSPTwitter.HSPTwitterFeedImageCB>(out Answer image));
            HSPTwitter.FeedImageByUI(false, "m", "twitterScreenShot.png", Sdk.Callback<HSPTwitter.HSPTwitterFeedImageByUICB>(out Answer imageByUI));
            HSPTwitter.RequestUserName("42", Sdk.Callback<HSPTwitter.HSPTwitterRequestUserNameCB>(out Answer name));
            HSPTwitter.RequestFriendList("42", Sdk.Callback<HSPTwitter.HSPTwitterRequestFriendListCB>(out Answer friends));
            HSPTwitter.RequestFriendInfos(new List<long> { 42, 43 }, Sdk.Callback<HSPTwitter.HSPTwitterRequestFriendInfosCB>(out Answer infos));
            // File.Delete does not throw when the file is missing, so this clean-up is harmless
            // even if no image was written.
            File.Delete("twitterScreenShot.png");

            Assert.All(new[] { login, feed, feedByUI, shot, shotByUI, image, imageByUI, friends, infos }, a => Assert.True(a.Result.IsSuccess()));
            // The first name among the friend infos must match the single name lookup for id 42.
            // The infos come back as three parallel lists: ids, names, and a third list holding
            // one entry per id.
            Assert.Equal(name.Arg<string>(0), infos.Arg<List<string>>(1)[0]);
            Assert.Equal(new List<long> { 42, 43 }, infos.Arg<List<long>>(0));
            Assert.Equal(new List<long> { 43 }, friends.Arg<List<long>>(0));
            Assert.Equal(2, infos.Arg<List<string>>(2).Count);
        }

        [Fact]
        public void SignedOutFeedsFailUnlessTheyAuthenticate()
        {
            Sdk.Start();
            HSPTwitter.Logout(Sdk.Callback<HSPTwitter.HSPTwitterLogoutCB>(out _));
            HSPTwitter.VerifyAuthentication(Sdk.Callback<HSPTwitter.HSPTwitterVerifyAuthenticationCB>(out Answer signedOut));
            HSPTwitter.Feed(false, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedCB>(out Answer unauthenticated));
            // A true first argument asks the call to authenticate first, which turns the same feed
            // into a success after logout.
            HSPTwitter.Feed(true, "m", Sdk.Callback<HSPTwitter.HSPTwitterFeedCB>(out Answer authenticated));

            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, unauthenticated.Result.GetCode());
            Assert.True(authenticated.Result.IsSuccess());
        }
    }
}
