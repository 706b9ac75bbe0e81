/*
 * Tests that each toolbar and platform call on HSPJiuhao reports success to its callback once the
 * SDK has started.
 */
using Xunit;

namespace HSP.Tests
{
    public class JiuhaoTests
    {
        [Fact]
        public void EachCallAnswersItsCallback()
        {
            Sdk.Start();
            // Each call gets its own Answer so the final check can point to the one that failed.
            HSPJiuhao.ShowToolBar(1, Sdk.Callback<HSPJiuhao.HSPResultCB>(out Answer show));
            HSPJiuhao.HideToolBar(1, Sdk.Callback<HSPJiuhao.HSPResultCB>(out Answer hide));
            HSPJiuhao.EnterPlatform(Sdk.Callback<HSPJiuhao.HSPResultCB>(out Answer platform));
            HSPJiuhao.EnterBBS(Sdk.Callback<HSPJiuhao.HSPResultCB>(out Answer bbs));
            HSPJiuhao.EnterUserFeedback(Sdk.Callback<HSPJiuhao.HSPResultCB>(out Answer feedback));

            Assert.All(new[] { show, hide, platform, bbs, feedback }, a => Assert.True(a.Result.IsSuccess()));
        }
    }
}
