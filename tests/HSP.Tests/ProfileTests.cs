/*
 * Loads another member's profile alongside the member's own, using MyProfileTests.Load and
 * Detailed. Relations are set through HSPSocial and punishments through
 * HSPUnityPluginActivity.ProfilePunish. Both are then read back from the detailed profile. Dates
 * are checked under the th-TH culture, so the values must not depend on the current culture's
 * calendar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unityPlugin;
using Xunit;
using Punish = HSPDetailedProfile.HSPPunishmentType;
using Relation = HSPDetailedProfile.HSPRelationType;

namespace HSP.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// Used as a member other than the signed-in one; its profile loads with a null nickname
        /// and a current game of 0.
        /// </summary>
        const long Other = 424242;

        [Fact]
        public void LoadProfilesImageUrlsCurrentGamesAndADetailedProfile()
        {
            HSPMyProfile me = MyProfileTests.Load();
            me.ReportNickname("Ann", Sdk.Callback<HSPMyProfile.HSPReportNicknameCB>(out _));
            long mine = me.GetMemberNo();
            int game = HSPCore.GetInstance().GetGameNo();
            // Results come back in the order asked, with the signed-in member first.
            List<long> asked = new List<long> { mine, Other };

            HSPProfile.LoadProfiles(asked, Sdk.Callback<HSPProfile.HSPLoadProfilesCB>(out Answer load));
            HSPProfile.RequestProfileImageUrls(asked, true, Sdk.Callback<HSPProfile.HSPRequestProileImageUrlsCB>(out Answer urls));
            HSPProfile.QueryCurrentGameNos(asked, Sdk.Callback<HSPProfile.HSPQueryCurrentGameNosCB>(out Answer games));

            List<HSPProfile> profiles = load.Arg<List<HSPProfile>>(0);
            Assert.True(load.Result.IsSuccess() && urls.Result.IsSuccess() && games.Result.IsSuccess());
            Assert.Equal(asked, profiles.Select(p => p.GetMemberNo()));
            Assert.Equal(new[] { "Ann", null }, profiles.Select(p => p.GetNickname()));
            // The batch request must give the same URL as the per-member static call.
            Assert.Equal(asked.Select(m => HSPProfile.GetProfileImageURL(m, true)), urls.Arg<List<string>>(0));
            Assert.Equal(new Dictionary<long, int> { { mine, game }, { Other, 0 } }, games.Arg<Dictionary<long, int>>(0));
            // Compared with the culture set to th-TH, so the last login date must come out the
            // same whatever calendar the current culture uses.
            Sdk.InBuddhistEra(() => Assert.Equal(DateTime.UtcNow.Date, profiles[0].GetLastLoginDate().Date));
            // A profile holds no detailed profile until LoadDetailedProfile runs on it; after
            // Detailed, the loaded one is kept on the profile.
            Assert.Null(profiles[1].GetDetailedProfile());
            // The member has played only the current game.
            Assert.Equal(new[] { game }, MyProfileTests.Detailed(profiles[0]).GetPlayedGameNoList());
            Assert.NotNull(profiles[0].GetDetailedProfile());
            HSPSocial.FollowMembers(new List<long> { Other }, Sdk.Callback<HSPSocial.HSPFollowMembersCB>(out _));
            HSPDetailedProfile other = MyProfileTests.Detailed(profiles[1]);
            // After following, the relation from me is FOLLOW, while Other, which does not follow
            // back, has NONE towards me.
            Assert.Equal((Relation.HSP_RELATIONTYPE_FOLLOW, Relation.HSP_RELATIONTYPE_NONE), (other.GetRelationTypeFromMe(), other.GetRelationTypeToMe()));
            HSPSocial.BlockMembers(new List<long> { Other }, Sdk.Callback<HSPSocial.HSPBlockMembersCB>(out _));
            // The detailed profile that is already loaded shows the block without being reloaded.
            Assert.Equal(Relation.HSP_RELATIONTYPE_BLOCK, other.GetRelationTypeFromMe());
        }

        [Fact]
        public void EachPunishmentTypeGivesItsOwnCountAndEndDate()
        {
            HSPMyProfile me = MyProfileTests.Load();
            DateTime end = new DateTime(2030, 5, 6, 7, 8, 9);
            // Sets two punishments of the profile image type for the signed-in member, ending at
            // end.
            HSPUnityPluginActivity.ProfilePunish(me.GetMemberNo(), (int)Punish.HSP_PUNISHTYPE_PROFILEIMAGE, 2, end);

            HSPDetailedProfile detailed = MyProfileTests.Detailed(me);

            // A type with no punishment gives a count of 0 and an end date of DateTime.MinValue.
            Assert.Equal((0, 2), (detailed.GetPunishmentCount(Punish.HSP_PUNISHTYPE_TODAYWORDS), detailed.GetPunishmentCount(Punish.HSP_PUNISHTYPE_PROFILEIMAGE)));
            Sdk.InBuddhistEra(() => Assert.Equal((DateTime.MinValue, end), (detailed.GetPunishmentEndDate(Punish.HSP_PUNISHTYPE_TODAYWORDS), detailed.GetPunishmentEndDate(Punish.HSP_PUNISHTYPE_PROFILEIMAGE))));
        }

        [Fact]
        public void SignedOutTheRequestsFailWithNoItems()
        {
            HSPMyProfile me = MyProfileTests.Load();
            HSPCore.GetInstance().Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));

            HSPProfile.LoadProfiles(new List<long> { Other }, Sdk.Callback<HSPProfile.HSPLoadProfilesCB>(out Answer load));
            me.LoadDetailedProfile(Sdk.Callback<HSPProfile.HSPLoadDetailedProfileCB>(out Answer detailed));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, load.Result.GetCode());
            // Even when signed out, each callback still gets its argument: an empty list for
            // profiles and null for the detailed profile.
            Assert.Empty(load.Arg<List<HSPProfile>>(0));
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, detailed.Result.GetCode());
            Assert.Null(detailed.Arg<HSPDetailedProfile>(0));
        }
    }
}
