// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the service properties. Web URLs and
// server addresses are built from the configured launching address and the name asked for.
namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The stand-in's ranking size: no server sets one.</summary>
        const int servicePropertiesMaxRankingSize = 100;

        public static void hsp_serviceProperties_loadServiceProperties(int handlerNum)
        {
            Send("hsp_serviceProperties_loadServiceProperties_onServicePropertiesLoad", handlerNum, Success());
        }

        public static string hsp_serviceProperties_getWebURL(string webName)
        {
            return ConfigurationUrlOf(webName);
        }

        public static string hsp_serviceProperties_getServerAddress(string serverName)
        {
            return ConfigurationUrlOf(serverName);
        }

        public static int hsp_serviceProperties_getLaunchingState()
        {
            return (int)HSPServiceProperties.HSPLaunchingState.HSP_LAUNCHINGSTATE_OK;
        }

        public static int hsp_serviceProperties_getMaxRankingSize()
        {
            return servicePropertiesMaxRankingSize;
        }
    }
}
