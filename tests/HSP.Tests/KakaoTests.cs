/*
 * Tests the two-way mapping between Kakao ids and member numbers and how the queries treat
 * repeated, empty and unknown inputs.
 */
using System.Collections.Generic;
using Xunit;
using Code = HSPResult.HSPResultCode;

namespace HSP.Tests
{
    public class KakaoTests
    {
        [Fact]
        public void KakaoIdsMapToMemberNosAndBack()
        {
            Sdk.Start();
            HSPKakao.QueryHSPMemberNos(new List<string> { "kakao-a", "kakao-b" }, Sdk.Callback<HSPKakao.HSPQueryHSPMemberNosCB>(out Answer memberNos));
            Dictionary<string, long> byId = memberNos.Arg<Dictionary<string, long>>(0);
            // The member numbers are asked back in reverse order, so the check rests on the
            // dictionary keys, not on order.
            HSPKakao.QueryKakaoIds(new List<long> { byId["kakao-b"], byId["kakao-a"] }, Sdk.Callback<HSPKakao.HSPQueryKakaoIDsCB>(out Answer ids));

            Assert.True(memberNos.Result.IsSuccess());
            Assert.NotEqual(byId["kakao-a"], byId["kakao-b"]);
            Assert.Equal("kakao-a", ids.Arg<Dictionary<long, string>>(0)[byId["kakao-a"]]);
            Assert.Equal("kakao-b", ids.Arg<Dictionary<long, string>>(0)[byId["kakao-b"]]);
        }

        [Fact]
        public void ARepeatedIdAnswersOnceAnEmptyIdFailsAndAnUnknownMemberNoIsLeftOut()
        {
            Sdk.Start();
            HSPKakao.QueryHSPMemberNos(new List<string> { "kakao-c" }, Sdk.Callback<HSPKakao.HSPQueryHSPMemberNosCB>(out Answer first));
            HSPKakao.QueryHSPMemberNos(new List<string> { "kakao-c", "kakao-c" }, Sdk.Callback<HSPKakao.HSPQueryHSPMemberNosCB>(out Answer repeated));
            HSPKakao.QueryHSPMemberNos(new List<string> { "kakao-d", "" }, Sdk.Callback<HSPKakao.HSPQueryHSPMemberNosCB>(out Answer empty));
            HSPKakao.QueryKakaoIds(new List<long> { -1 }, Sdk.Callback<HSPKakao.HSPQueryKakaoIDsCB>(out Answer unknown));

            // A repeated id gives the same single entry as asking once, and the member number
            // stays the same between queries.
            Assert.Equal(first.Arg<Dictionary<string, long>>(0), repeated.Arg<Dictionary<string, long>>(0));
            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, empty.Result.GetCode());
            Assert.Empty(empty.Arg<Dictionary<string, long>>(0));
            // An unknown member number isn't an error: the query succeeds and leaves it out,
            // unlike an empty id, which fails the whole request.
            Assert.True(unknown.Result.IsSuccess());
            Assert.Empty(unknown.Arg<Dictionary<long, string>>(0));
        }
    }
}
