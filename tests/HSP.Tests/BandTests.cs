/*
 * Checks that band ids and member numbers map both ways. The member numbers returned for two band
 * ids are passed to the reverse query, which must give back the original ids.
 */
using System.Collections.Generic;
using Xunit;

namespace HSP.Tests
{
    public class BandTests
    {
        [Fact]
        public void BandIdsMapToMemberNosAndBack()
        {
            Sdk.Start();
            HSPBand.QueryHSPMemberNos(new List<string> { "band-a", "band-b" }, Sdk.Callback<HSPBand.HSPBandQueryHSPMemberNosCB>(out Answer memberNos));
            Dictionary<string, long> byId = memberNos.Arg<Dictionary<string, long>>(0);
            HSPBand.QueryBandIds(new List<long> { byId["band-a"], byId["band-b"] }, Sdk.Callback<HSPBand.HSPBandQueryBandIDsCB>(out Answer ids));

            Assert.True(memberNos.Result.IsSuccess());
            // The two numbers must differ, or the reverse map could not hold both ids under
            // separate keys.
            Assert.NotEqual(byId["band-a"], byId["band-b"]);
            Assert.Equal("band-a", ids.Arg<Dictionary<long, string>>(0)[byId["band-a"]]);
            Assert.Equal("band-b", ids.Arg<Dictionary<long, string>>(0)[byId["band-b"]]);
        }
    }
}
