/*
 * Tests the session side of HSPCore and the Unity plugin setup. It covers start-up from stored
 * preferences, login and logout, account reset, guest member changes, the three account-mapping
 * overloads, withdrawal, server time, and the before/after listener events. Each test starts from
 * Sdk.Start, which returns the core, and reads the Answer objects that Sdk.Callback fills. Two
 * nested listener classes serve the event tests. Events records the name of each of the eight
 * events it hears. Reentering repeats the same request from inside each before-event, to show that
 * the nested call is answered and the work is done once.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;
using UnityEngine;
using Xunit;

namespace HSP.Tests
{
    public class CoreTests
    {
        [Fact]
        public void StartCopiesAPlayerPrefsPresetIntoThePlugin()
        {
            Sdk.Start();
            // The preferences are set before AddComponent because the assertions right after it
            // expect them already copied into the controller and the static plugin.
            PlayerPrefs.SetString("GameNo", "1001");
            PlayerPrefs.SetString("GameId", "PRESET_GAME");
            PlayerPrefs.SetString("GameVersion", "2.0.0");
            try
            {
                GameObject preset = new GameObject("PresetPlugin");
                HSPUnityPluginController controller = preset.AddComponent<HSPUnityPluginController>();

                // GameNo is stored as the string "1001" but arrives as the integer 1001, both on
                // the controller field and on HSPUnityPlugin.
                Assert.Equal(1001, controller.gameNo);
                Assert.Equal(1001, HSPUnityPlugin.GameNo);
                Assert.Equal("PRESET_GAME", HSPUnityPlugin.GameId);
                Assert.Equal("2.0.0", HSPUnityPlugin.GameVersion);
                // The new object's name becomes the plugin's ObjectName. The finally restores
                // "HSPUnityPlugin" so later tests see the usual name.
                Assert.Equal("PresetPlugin", HSPUnityPlugin.ObjectName);
                Assert.Equal(HSPLogLevelType.LOW, HSPUnityPlugin.LogLevel);
                preset.SetActive(false);
            }
            finally
            {
                HSPUnityPlugin.ObjectName = "HSPUnityPlugin";
            }
        }

        [Fact]
        public void LoginSignsInAndLogoutSignsOut()
        {
            HSPCore core = Sdk.Start();
            // Logging out first means the login below starts from HSP_STATE_OFFLINE.
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out Answer logout));
            Assert.True(logout.Result.IsSuccess());
            Assert.Equal(HSPCore.HSPState.HSP_STATE_OFFLINE, core.GetState());

            core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer login));

            Assert.True(login.Result.IsSuccess());
            // A successful guest login hands out a positive member number and a non-empty ticket.
            Assert.True(core.GetMemberNo() > 0);
            Assert.False(string.IsNullOrEmpty(core.GetTicket()));
            Assert.Equal(HSPCore.HSPState.HSP_STATE_ONLINE, core.GetState());
            Assert.Equal(HSPCore.HSPLoginType.GUEST, core.GetLoginType());
        }

        [Fact]
        public void LoginWithAnOAuthProviderTakesItsLoginType()
        {
            HSPCore core = Sdk.Start();
            // This provider overload is called without logging out first, and the login type
            // follows the provider, FACEBOOK here.
            core.Login(HSPCore.HSPOAuthProviderType.FACEBOOK, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer login));

            Assert.True(login.Result.IsSuccess());
            Assert.Equal(HSPCore.HSPLoginType.FACEBOOK, core.GetLoginType());
        }

        [Fact]
        public void ASecondCreateInstanceIsFalseForTheThreeArgumentFormAndTrueForTheOther()
        {
            Sdk.Start();
            // Sdk.Start has already created an instance, so the three-argument form answers false
            // and does not replace the game id, while the no-argument form answers true.
            Assert.False(HSPCore.CreateInstance(1, "OTHER", "9.9"));
            Assert.True(HSPCore.CreateInstance());
            Assert.NotEqual("OTHER", HSPCore.GetInstance().GetGameID());
        }

        [Fact]
        public void ResetAndChangeOfGuestMemberNoGiveTheSessionNewMemberNumbers()
        {
            HSPCore core = Sdk.Start();
            // The number is read before each call because both the reset and the guest-member
            // change must hand out a new number while the state stays online.
            long first = core.GetMemberNo();
            core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out Answer reset));
            long second = core.GetMemberNo();
            core.RequestChangeGuestMemberNo(Sdk.Callback<HSPCore.HSPRequestChangeGuestMemberNoCB>(out Answer change));

            Assert.True(reset.Result.IsSuccess());
            Assert.True(change.Result.IsSuccess());
            Assert.NotEqual(first, second);
            Assert.NotEqual(second, core.GetMemberNo());
            Assert.Equal(HSPCore.HSPState.HSP_STATE_ONLINE, core.GetState());
        }

        [Fact]
        public void EachMappingOverloadAnswersItsCallbackAndTheOverwriteOneThePreviousMemberNo()
        {
            HSPCore core = Sdk.Start();
            // The member number is saved before mapping so it can be compared with what the
            // overwrite form reports.
            long member = core.GetMemberNo();
            core.RequestMappingToAccount(Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out Answer plain));
            core.RequestMappingToAccount(HSPCore.HSPMappingType.EMAIL, Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out Answer byType));
            // The overwrite form answers through its own callback type, whose argument 1 is the
            // member number held before the mapping.
            core.RequestMappingToAccount(HSPCore.HSPMappingType.FACEBOOK, true, Sdk.Callback<HSPCore.HSPReMappingAndMemberNoCB>(out Answer overwrite));

            Assert.True(plain.Result.IsSuccess());
            Assert.True(byType.Result.IsSuccess());
            Assert.True(overwrite.Result.IsSuccess());
            Assert.Equal(member, overwrite.Arg<long>(1));
        }

        [Fact]
        public void WithdrawEndsTheSessionAndAccountCallsAfterItAnswerNotLogin()
        {
            HSPCore core = Sdk.Start();
            // Withdrawal sets the state to offline and the member number to 0.
            core.WithdrawAccount(Sdk.Callback<HSPCore.HSPWithdrawAccountCB>(out Answer withdraw));
            Assert.True(withdraw.Result.IsSuccess());
            Assert.Equal(HSPCore.HSPState.HSP_STATE_OFFLINE, core.GetState());
            Assert.Equal(0, core.GetMemberNo());

            // Each of these five calls comes after withdrawal, so each must answer NOT_LOGIN and
            // leave the member number at 0.
            core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out Answer reset));
            core.WithdrawAccount(Sdk.Callback<HSPCore.HSPWithdrawAccountCB>(out Answer again));
            core.RequestMappingToAccount(HSPCore.HSPMappingType.BAND, false, Sdk.Callback<HSPCore.HSPReMappingAndMemberNoCB>(out Answer map));
            core.RequestChangeGuestMemberNo(Sdk.Callback<HSPCore.HSPRequestChangeGuestMemberNoCB>(out Answer change));
            core.RequestServerUTC(Sdk.Callback<HSPCore.HSPRequestServerUTCCB>(out Answer utc));

            foreach (Answer answer in new[] { reset, again, map, change, utc })
            {
                Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, answer.Result.GetCode());
            }
            Assert.Equal(0, core.GetMemberNo());
        }

        [Fact]
        public void ServerUTCArrivesAsTheTimeNow()
        {
            HSPCore core = Sdk.Start();
            // The lower bound allows one second of slack before the call, so clock resolution does
            // not fail the range check.
            DateTime before = DateTime.UtcNow.AddSeconds(-1);
            // utc is declared outside the lambda and set to null so it is definitely assigned; the
            // out argument inside the lambda fills it.
            Answer utc = null;
            // The request runs inside Sdk.InBuddhistEra, yet the answered DateTime must still lie
            // between one second before the call and the moment after it.
            Sdk.InBuddhistEra(() => core.RequestServerUTC(Sdk.Callback<HSPCore.HSPRequestServerUTCCB>(out utc)));

            Assert.True(utc.Result.IsSuccess());
            Assert.InRange(utc.Arg<DateTime>(0), before, DateTime.UtcNow);
        }

        [Fact]
        public void ListenersHearTheBeforeAndAfterEventsUntilRemoved()
        {
            HSPCore core = Sdk.Start();
            Events events = new Events();
            // While the listener is registered, each of the four requests raises its before event
            // and then its after event, which gives the eight expected names. The three requests
            // made after removal add nothing.
            events.Listen(core, true);
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out _));
            core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out _));
            core.RequestMappingToAccount(Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out _));
            events.Listen(core, false);
            core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out _));
            core.RequestMappingToAccount(Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out _));
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));

            Assert.Equal(new[] { "BeforeLogout", "AfterLogout", "BeforeLogin", "AfterLogin", "BeforeResetAccount",
                "AfterResetAccount", "BeforeMappingToAccount", "AfterMappingToAccount" }, events.Heard);
        }

        [Fact]
        public void ABeforeListenerMakesTheRequestAgainAsDocumentedAndItIsDoneOnceWithBothCallsAnswered()
        {
            HSPCore core = Sdk.Start();
            // NewMember supplies the current number. The reset must move it to exactly memberNo +
            // 1 even though the listener starts a second reset from inside the first.
            long memberNo = Sdk.NewMember();
            Reentering listener = new Reentering { Core = core };
            core.AddBeforeLogoutListener(listener);
            core.AddBeforeLoginListener(listener);
            core.AddBeforeResetAccountListener(listener);
            core.AddBeforeMappingToAccountListener(listener);
            try
            {
                core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out Answer logout));
                core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer login));
                core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out Answer reset));
                Assert.Equal(memberNo + 1, core.GetMemberNo());
                core.RequestMappingToAccount(Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out Answer mapping));

                Assert.True(logout.Result.IsSuccess() && login.Result.IsSuccess() && reset.Result.IsSuccess() && mapping.Result.IsSuccess());
                // There is one inner Answer per request, because each of the four before-events
                // fired once. Each of those Answers must record exactly one call.
                Assert.Equal(4, listener.Inner.Count);
                Assert.All(listener.Inner, inner => Assert.Single(inner.Calls));
                // After the nested logout and login, the session still ends online.
                Assert.Equal(HSPCore.HSPState.HSP_STATE_ONLINE, core.GetState());
            }
            finally
            {
                // The finally removes the listener from all four events, even if an assertion
                // fails, so it stops re-entering requests after this test.
                core.RemoveBeforeLogoutListener(listener);
                core.RemoveBeforeLoginListener(listener);
                core.RemoveBeforeResetAccountListener(listener);
                core.RemoveBeforeMappingToAccountListener(listener);
            }
        }

        /// <summary>Makes the request again from each before-listener, as their summaries ask.</summary>
        class Reentering : HSPCore.HSPBeforeLoginListener, HSPCore.HSPBeforeLogoutListener,
            HSPCore.HSPBeforeResetAccountListener, HSPCore.HSPBeforeMappingToAccountListener
        {
            /// <summary>
            /// Must be set before the listener is registered, because every handler calls back into
            /// this core.
            /// </summary>
            public HSPCore Core;
            /// <summary>
            /// Collects the Answer of each nested call, in the order the before-events fire.
            /// </summary>
            public readonly List<Answer> Inner = new List<Answer>();

            /// <summary>
            /// Each handler issues the same request as the event it hears and keeps the Answer.
            /// </summary>
            public void OnBeforeLogin() { Core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer a)); Inner.Add(a); }
            public void OnBeforeLogout() { Core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out Answer a)); Inner.Add(a); }
            public void OnBeforeResetAccount() { Core.ResetAccount(Sdk.Callback<HSPCore.HSPResetAccountCB>(out Answer a)); Inner.Add(a); }
            public void OnBeforeMappingToAccount() { Core.RequestMappingToAccount(Sdk.Callback<HSPCore.HSPRequestMappingToAccountCB>(out Answer a)); Inner.Add(a); }
        }

        /// <summary>Hears the eight before/after events of the session.</summary>
        class Events : HSPCore.HSPBeforeLoginListener, HSPCore.HSPAfterLoginListener, HSPCore.HSPBeforeLogoutListener,
            HSPCore.HSPAfterLogoutListener, HSPCore.HSPBeforeResetAccountListener, HSPCore.HSPAfterResetAccountListener,
            HSPCore.HSPBeforeMappingToAccountListener, HSPCore.HSPAfterMappingToAccountListener
        {
            /// <summary>
            /// Event names in the order heard. The test compares the whole list, so both order and
            /// count matter.
            /// </summary>
            public readonly List<string> Heard = new List<string>();

            public void OnBeforeLogin() { Heard.Add("BeforeLogin"); }
            public void OnAfterLogin() { Heard.Add("AfterLogin"); }
            public void OnBeforeLogout() { Heard.Add("BeforeLogout"); }
            public void OnAfterLogout() { Heard.Add("AfterLogout"); }
            public void OnBeforeResetAccount() { Heard.Add("BeforeResetAccount"); }
            public void OnAfterResetAccount() { Heard.Add("AfterResetAccount"); }
            public void OnBeforeMappingToAccount() { Heard.Add("BeforeMappingToAccount"); }
            public void OnAfterMappingToAccount() { Heard.Add("AfterMappingToAccount"); }

            /// <summary>Adds this listener for all eight events, or removes it.</summary>
            public void Listen(HSPCore core, bool add)
            {
                // Registration and removal cover the same eight events, so Listen(core, false)
                // fully undoes Listen(core, true).
                if (add)
                {
                    core.AddBeforeLoginListener(this);
                    core.AddAfterLoginListener(this);
                    core.AddBeforeLogoutListener(this);
                    core.AddAfterLogoutListener(this);
                    core.AddBeforeResetAccountListener(this);
                    core.AddAfterResetAccountListener(this);
                    core.AddBeforeMappingToAccountListener(this);
                    core.AddAfterMappingToAccountListener(this);
                    return;
                }
                core.RemoveBeforeLoginListener(this);
                core.RemoveAfterLoginListener(this);
                core.RemoveBeforeLogoutListener(this);
                core.RemoveAfterLogoutListener(this);
                core.RemoveBeforeResetAccountListener(this);
                core.RemoveAfterResetAccountListener(this);
                core.RemoveBeforeMappingToAccountListener(this);
                core.RemoveAfterMappingToAccountListener(this);
            }
        }
    }
}
