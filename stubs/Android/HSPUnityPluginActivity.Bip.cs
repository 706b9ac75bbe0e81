// Stand-in for the Java side (see HSPUnityPluginActivity.cs): analytics and stability logs. The
// reports answer results (an empty type or a step below 1 answers a failure); the Nelo logs are
// accepted and written to this stand-in's log, the console.
using System;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static int BipResult(bool given, string detail)
        {
            return given ? Success() : Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, detail);
        }

        static void BipLog(int neloLogLevel, params string[] fields)
        {
            Console.WriteLine("[Nelo] " + (HSPBip.HSPNeloLogLevel)neloLogLevel + " " + string.Join(" | ", fields));
        }

        public static void hsp_bip_reportGameMetaInfo(string type, string[] keys, string[] values, int handlerNum)
        {
            Send("hsp_bip_reportGameMetaInfo_onGameMetaInfoReport", handlerNum, BipResult(!string.IsNullOrEmpty(type), "Empty type"));
        }

        public static void hsp_bip_reportInflowStep(int step, int handlerNum)
        {
            Send("hsp_bip_reportInflowStep_onInflowStepReport", handlerNum, BipResult(step > 0, "No step"));
        }

        public static void hsp_bip_reportConnectedInfo(int handlerNum)
        {
            Send("hsp_bip_reportConnectedInfo_onConnectedInfoReport", handlerNum, Success());
        }

        public static void hsp_bip_reportNeloStabilityIndex(int neloLogLevel, string stabilityCode, string errorCode)
        {
            BipLog(neloLogLevel, stabilityCode, errorCode);
        }

        public static void hsp_bip_reportNeloLogMessage(int neloLogLevel, string message)
        {
            BipLog(neloLogLevel, message);
        }

        public static void hsp_bip_reportNeloLog(int neloLogLevel, string stabilityCode, string message, string errorCode, string location)
        {
            BipLog(neloLogLevel, stabilityCode, message, errorCode, location);
        }
    }
}
