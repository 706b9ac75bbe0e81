/*
 * Checks that the launching zone, log level and named configuration items written through
 * HSPConfiguration read back both through its static properties and through its instance getters.
 * Unknown stored strings fall back to ALPHA_KR and NONE. Both tests save the previous values and
 * write them back at the end, because the configuration is shared with later tests.
 */
using Xunit;

namespace HSP.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void AZoneALogLevelAndAnItemSetThroughTheApiReadBack()
        {
            Sdk.Start();
            HSPLaunchingZoneType zone = HSPConfiguration.LaunchingZone;
            HSPLogLevelType level = HSPConfiguration.LogLevel;
            HSPConfiguration.LaunchingZone = HSPLaunchingZoneType.REAL_JP;
            HSPConfiguration.LogLevel = HSPLogLevelType.MIDDLE;
            HSPConfiguration.SetConfigurationInfo("HSP_ENFORCED_DEVICE_LOGIN", "true");

            Assert.Equal(HSPLaunchingZoneType.REAL_JP, HSPConfiguration.LaunchingZone);
            // The enum REAL_JP is stored as the string "REAL-JP", and that zone counts as a real
            // launching zone.
            Assert.Equal("REAL-JP", HSPConfiguration.GetInstance().GetLaunchingZone());
            Assert.True(HSPConfiguration.GetInstance().IsRealLaunchingZone());
            Assert.Equal(HSPLogLevelType.MIDDLE, HSPConfiguration.GetInstance().GetLogLevel());
            Assert.Equal("true", HSPConfiguration.GetConfigurationInfo("HSP_ENFORCED_DEVICE_LOGIN"));
            HSPConfiguration.LaunchingZone = zone;
            HSPConfiguration.LogLevel = level;
        }

        [Fact]
        public void AnUnknownStoredZoneReadsAsAlphaKrAndAnUnknownLevelAsNone()
        {
            Sdk.Start();
            HSPConfiguration configuration = HSPConfiguration.GetInstance();
            string zone = configuration.GetLaunchingZone();
            string level = configuration.GetDebugLevel();
            configuration.SetLaunchingZone("REAL-MOON");
            configuration.SetDebugLevel("high");

            // The stored string stays "REAL-MOON", while the typed property falls back to
            // ALPHA_KR.
            Assert.Equal(HSPLaunchingZoneType.ALPHA_KR, HSPConfiguration.LaunchingZone);
            Assert.Equal("REAL-MOON", configuration.GetLaunchingZone());
            Assert.Equal(HSPLogLevelType.NONE, HSPConfiguration.LogLevel);
            configuration.SetLaunchingZone(zone);
            configuration.SetDebugLevel(level);
        }
    }
}
