/*
 * Reads a failure and a success result through HSPCore.Suspend: signed out it fails with
 * NOT_LOGIN, and signed in it succeeds. A result's page URL is built from its code. A disposed
 * result no longer reports success and gives no page URL. The sign-out here is undone by the next
 * Sdk.Start.
 */
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class ResultTests
    {
        [Fact]
        public void AResultTellsItsCodeDomainAndDetailAndItsPageURL()
        {
            HSPCore core = Sdk.Start();
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            core.Suspend(Sdk.Callback<HSPCore.HSPSuspendCB>(out Answer suspend));
            HSPResult failure = suspend.Result;
            failure.RequestResultPageURL(Sdk.Callback<HSPResult.HSPRequestResultPageURLCB>(out Answer page));

            Assert.False(failure.IsSuccess());
            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, failure.GetCode());
            Assert.Equal(HSPResult.HSPResultDomain.HSP_RESULT_DOMAIN_HSPSERVICE, failure.GetDomain());
            Assert.False(string.IsNullOrEmpty(failure.GetDetail()));
            Assert.True(page.Result.IsSuccess());
            // The enum name is appended to the query string, so the URL ends in
            // code=HSP_RESULT_CODE_NOT_LOGIN.
            Assert.Equal("http://localhost/result?code=" + Code.HSP_RESULT_CODE_NOT_LOGIN, page.Arg<string>(0));
        }

        [Fact]
        public void AReleasedResultHasNoPageURL()
        {
            HSPCore core = Sdk.Start();
            core.Suspend(Sdk.Callback<HSPCore.HSPSuspendCB>(out Answer suspend));
            HSPResult released = suspend.Result;
            Assert.True(released.IsSuccess());
            // After Dispose, the same object reports failure and its page request fails as an
            // invalid parameter.
            released.Dispose();
            released.RequestResultPageURL(Sdk.Callback<HSPResult.HSPRequestResultPageURLCB>(out Answer page));

            Assert.False(released.IsSuccess());
            Assert.Null(page.Arg<string>(0));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, page.Result.GetCode());
        }
    }
}
