/*
 * Checks which addresses the web client handles. Process echoes the address back as its first
 * callback argument whether it succeeds or fails.
 */
using Xunit;

namespace HSP.Tests
{
    public class WebClientTests
    {
        [Fact]
        public void AWebURLIsSupportedAndProcessed()
        {
            Sdk.Start();
            const string url = "https://localhost/hsp/notice?id=7";
            Assert.True(HSPWebClient.IsSupportedURI(url));

            HSPWebClient.Process(url, Sdk.Callback<HSPWebClient.HSPWebClientCB>(out Answer processed));

            Assert.Equal(url, processed.Arg<string>(0));
            Assert.True(processed.Result.IsSuccess());
        }

        [Fact]
        public void AnEmptyOrUnhandledURLAnswersAFailure()
        {
            Sdk.Start();
            Assert.False(HSPWebClient.IsSupportedURI("mailto:someone@localhost"));
            // Neither an empty address nor a mailto address is handled. Both still come back
            // unchanged, with a failed result.
            HSPWebClient.Process("", Sdk.Callback<HSPWebClient.HSPWebClientCB>(out Answer empty));
            HSPWebClient.Process("mailto:someone@localhost", Sdk.Callback<HSPWebClient.HSPWebClientCB>(out Answer mail));

            Assert.Equal("", empty.Arg<string>(0));
            Assert.False(empty.Result.IsSuccess());
            Assert.Equal("mailto:someone@localhost", mail.Arg<string>(0));
            Assert.False(mail.Result.IsSuccess());
        }
    }
}
