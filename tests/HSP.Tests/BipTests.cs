/*
 * Exercises the reporting calls of HSPBip. Three reports with valid input answer success. An empty
 * meta type and a step of 0 answer INVALID_PARAMETER. The log calls are checked by capturing what
 * they write to the console. Each test calls Sdk.Start first and then reads the Answer objects
 * that Sdk.Callback fills, straight after each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace HSP.Tests
{
    public class BipTests
    {
        [Fact]
        public void TheReportsAnswerSuccess()
        {
            Sdk.Start();
            HSPBip.ReportGameMetaInfo("level", new Dictionary<string, string> { { "stage", "3" }, { "hero", "knight" } },
                Sdk.Callback<HSPBip.HSPReportGameMetaInfoCB>(out Answer meta));
            HSPBip.ReportInflowStep(1, Sdk.Callback<HSPBip.HSPReportInflowStepCB>(out Answer step));
            HSPBip.ReportConnectedInfo(Sdk.Callback<HSPBip.HSPReportConnectedInfoCB>(out Answer connected));

            Assert.True(meta.Result.IsSuccess());
            Assert.True(step.Result.IsSuccess());
            Assert.True(connected.Result.IsSuccess());
        }

        [Fact]
        public void AnEmptyTypeOrStepAnswersAFailure()
        {
            Sdk.Start();
            HSPBip.ReportGameMetaInfo("", new Dictionary<string, string>(), Sdk.Callback<HSPBip.HSPReportGameMetaInfoCB>(out Answer meta));
            // Step 0 is the invalid value here, while step 1 in the first test succeeds.
            HSPBip.ReportInflowStep(0, Sdk.Callback<HSPBip.HSPReportInflowStepCB>(out Answer step));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, meta.Result.GetCode());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, step.Result.GetCode());
        }

        [Fact]
        public void TheNeloLogsAreWrittenWithTheirLevel()
        {
            Sdk.Start();
            // Console.Out is swapped for a StringWriter so the log text can be searched. The
            // finally restores the real writer even if a report throws, so later tests do not
            // write into this buffer.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                HSPBip.ReportNeloStabilityIndex(HSPBip.HSPNeloLogLevel.HSP_NELOLOGLEVEL_WARN, "S-1", "E-1");
                HSPBip.ReportNeloLog(HSPBip.HSPNeloLogLevel.HSP_NELOLOGLEVEL_INFO, "started");
                HSPBip.ReportNeloLog(HSPBip.HSPNeloLogLevel.HSP_NELOLOGLEVEL_FATAL, "S-2", "crashed", "E-2", "Main");
            }
            finally
            {
                Console.SetOut(console);
            }

            // The expected text shows the format: the level's enum name, a space, then the
            // arguments joined by " | ". For example, WARN with S-1 and E-1 gives
            // "HSP_NELOLOGLEVEL_WARN S-1 | E-1".
            Assert.Contains("HSP_NELOLOGLEVEL_WARN S-1 | E-1", log.ToString());
            Assert.Contains("HSP_NELOLOGLEVEL_INFO started", log.ToString());
            Assert.Contains("HSP_NELOLOGLEVEL_FATAL S-2 | crashed | E-2 | Main", log.ToString());
        }
    }
}
