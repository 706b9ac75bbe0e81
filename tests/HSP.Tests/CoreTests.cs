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
            PlayerPrefs.SetString("GameNo", "1001");
            PlayerPrefs.SetString("GameId", "PRESET_GAME");
            PlayerPrefs.SetString("GameVersion", "2.0.0");
            try
            {
                GameObject preset = new GameObject("PresetPlugin");
                HSPUnityPluginController controller = preset.AddComponent<HSPUnityPluginController>();

                Assert.Equal(1001, controller.gameNo);
                Assert.Equal(1001, HSPUnityPlugin.GameNo);
                Assert.Equal("PRESET_GAME", HSPUnityPlugin.GameId);
                Assert.Equal("2.0.0", HSPUnityPlugin.GameVersion);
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
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out Answer logout));
            Assert.True(logout.Result.IsSuccess());
            Assert.Equal(HSPCore.HSPState.HSP_STATE_OFFLINE, core.GetState());

            core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer login));

            Assert.True(login.Result.IsSuccess());
            Assert.True(core.GetMemberNo() > 0);
            Assert.False(string.IsNullOrEmpty(core.GetTicket()));
            Assert.Equal(HSPCore.HSPState.HSP_STATE_ONLINE, core.GetState());
            Assert.Equal(HSPCore.HSPLoginType.GUEST, core.GetLoginType());
        }

        [Fact]
        public void LoginWithAnOAuthProviderTakesItsLoginType()
        {
            HSPCore core = Sdk.Start();
            core.Login(HSPCore.HSPOAuthProviderType.FACEBOOK, Sdk.Callback<HSPCore.HSPLoginCB>(out Answer login));

            Assert.True(login.Result.IsSuccess());
            Assert.Equal(HSPCore.HSPLoginType.FACEBOOK, core.GetLoginType());
        }

        [Fact]
        public void ASecondCreateInstanceIsFalseForTheThreeArgumentFormAndTrueForTheOther()
        {
            Sdk.Start();
            Assert.False(HSPCore.CreateInstance(1, "OTHER", "9.9"));
            Assert.True(HSPCore.CreateInstance());
            Assert.NotEqual("OTHER", HSPCore.GetInstance().GetGameID());
        }
    }
}
