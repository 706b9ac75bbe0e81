/*
 * Loads the service properties and reads web and server addresses from them. The addresses are
 * built from the current HSPConfiguration.LaunchingAddress when they are read, so changing it
 * after loading still changes the results. The test sets it to a test value and puts it back
 * before the assertions.
 */
using Xunit;

namespace HSP.Tests
{
    public class ServicePropertiesTests
    {
        [Fact]
        public void PropertiesLoadAndBuildTheirAddressesFromTheLaunchingAddress()
        {
            HSPServiceProperties properties = Sdk.Start().GetServiceProperties();
            properties.LoadServiceProperties(Sdk.Callback<HSPServiceProperties.HSPLoadServicePropertiesCB>(out Answer load));
            string address = HSPConfiguration.LaunchingAddress;
            HSPConfiguration.LaunchingAddress = "launching.test";
            string faq = properties.GetWebURL(HSPServiceProperties.HSPWebName.HSP_WEBNAME_FAQ_URL);
            string terms = properties.GetWebURL(HSPServiceProperties.HSPWebName.HSP_WEBNAME_TERMS_URL);
            string login = properties.GetServerAddress(HSPServiceProperties.HSPServerName.HSP_SERVERNAME_LOGIN);
            // A web name with no entry, here cast from 99, gives null.
            string unknown = properties.GetWebURL((HSPServiceProperties.HSPWebName)99);
            HSPConfiguration.LaunchingAddress = address;

            Assert.True(load.Result.IsSuccess());
            Assert.Equal("http://launching.test/faqUrl", faq);
            Assert.Equal("http://launching.test/termsUrl", terms);
            // A server name appears in the path with its enum spelling, while each web name maps
            // to its own path.
            Assert.Equal("http://launching.test/LOGIN", login);
            Assert.Null(unknown);
            Assert.Equal(HSPServiceProperties.HSPLaunchingState.HSP_LAUNCHINGSTATE_OK, properties.GetLaunchingState());
            Assert.True(properties.GetMaxRankingSize() > 0);
        }
    }
}
