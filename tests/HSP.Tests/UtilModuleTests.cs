/*
 * Tests the device and utility queries: values read from this machine, fixed answers from the
 * cheat checks and dialogs, and an address book that starts empty and lists only the entries
 * added.
 */
using System.Collections.Generic;
using System.Globalization;
using EVDANO.Hsp;
using com.hangame.hsp.unityPlugin;
using Xunit;

namespace HSP.Tests
{
    public class UtilModuleTests
    {
        [Fact]
        public void TheDeviceGettersAnswerFromThisMachine()
        {
            Sdk.Start();
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // The country code follows the current culture's region, so a fixed culture makes
                // the answer predictable. The finally block restores the culture so a failed
                // assertion can't leak it into other tests.
                CultureInfo.CurrentCulture = new CultureInfo("ko-KR");
                Assert.Equal("KR", HSPUtil.GetCountryCode());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal(HSPUnityPlugin.Version, HSPUtil.GetHSPVersion());
            // The device id must be 16 characters long and the same on every call, not freshly
            // generated each time.
            Assert.Equal(16, HSPUtil.GetUniqueDeviceID().Length);
            Assert.Equal(HSPUtil.GetUniqueDeviceID(), HSPUtil.GetUniqueDeviceID());
            // With no carrier on this machine, both carrier getters answer an empty string rather
            // than null.
            Assert.Equal("", HSPUtil.GetCarrierName());
            Assert.Equal("", HSPUtil.GetCarrierCode());
        }

        [Fact]
        public void TheChecksAndDialogsAnswerAsAnHonestUserWhoAgrees()
        {
            Sdk.Start();
            HSPUtil.CheckCheating(Sdk.Callback<HSPUtil.HSPCheckCheatingCB>(out Answer cheating));
            HSPUtil.CheckCrackedDevice(Sdk.Callback<HSPUtil.HSPCheckCrackedDeviceCB>(out Answer cracked));
            HSPUtil.AlertViewWithAgeRequirement(Sdk.Callback<HSPUtil.HSPAlertViewWithAgeRequirementCB>(out Answer age));
            HSPUtil.AlertViewWithToastTerms(Sdk.Callback<HSPUtil.HSPAlertViewWithToastTermsCB>(out Answer terms));
            HSPUtil.JogaWebView(Sdk.Callback<HSPUtil.HSPJogaWebViewCB>(out Answer joga));

            // Each check answers a boolean as its first argument alongside a successful result.
            // False here means no cheating and no cracked device were found.
            Assert.False(cheating.Arg<bool>(0));
            Assert.True(cheating.Result.IsSuccess());
            Assert.False(cracked.Arg<bool>(0));
            Assert.True(cracked.Result.IsSuccess());
            Assert.Equal(HSPUtil.HSPAgeRequirement.MEET_AGE, age.Arg<HSPUtil.HSPAgeRequirement>(0));
            // The dialogs answer as if the user met the age requirement, accepted the terms and
            // closed the web view.
            Assert.True(terms.Arg<bool>(0));
            Assert.Equal(HSPUtil.HSPJogaResult.CLOSED, joga.Arg<HSPUtil.HSPJogaResult>(0));
        }

        [Fact]
        public void TheAddressBookHoldsOnlyTheEntriesGiven()
        {
            Sdk.Start();
            HSPUtil.QueryAddressBookInfos(Sdk.Callback<HSPUtil.HSPAddressBookInfoCB>(out Answer none));
            // The test needs Start to leave no entries behind, so before any entry is added the
            // list must be empty, not null.
            Assert.Empty(none.Arg<List<HSPAddressBookPersonalInfo>>(0));

            HSPUnityPluginActivity.UtilAddAddressBookEntry("Kim", "010-1234-5678");
            HSPUnityPluginActivity.UtilAddAddressBookEntry("Lee", "010-8765-4321");
            HSPUtil.QueryAddressBookInfos(Sdk.Callback<HSPUtil.HSPAddressBookInfoCB>(out Answer two));

            Assert.True(two.Result.IsSuccess());
            List<HSPAddressBookPersonalInfo> infos = two.Arg<List<HSPAddressBookPersonalInfo>>(0);
            // Entries come back in the order they were added, with each name and number kept
            // together.
            Assert.Equal(new[] { "Kim", "Lee" }, infos.ConvertAll(i => i.GetName()));
            Assert.Equal(new[] { "010-1234-5678", "010-8765-4321" }, infos.ConvertAll(i => i.GetPhoneNo()));
        }
    }
}
