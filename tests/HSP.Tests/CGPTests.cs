/*
 * Drives the promotion lifecycle of HSPCGP. A check reports the state of each shape; an item is
 * launched, completed once for its reward, and then disappears. StateMap wraps the map form of
 * CheckPromotion, asserts its success, and returns the dictionary that the tests index by casting
 * the shape enum to int. The other tests cover the forms that take no item, bad input,
 * SendCustomData, and a check made after logout.
 */
using System.Collections.Generic;
using Xunit;
using Shape = HSPCGP.HSPShapeType;
using State = HSPCGP.HSPPromotionState;

namespace HSP.Tests
{
    public class CGPTests
    {
        /// <summary>
        /// Keys and values of the returned map are the int casts of HSPShapeType and
        /// HSPPromotionState, which is why the tests cast both sides.
        /// </summary>
        static Dictionary<int, int> StateMap()
        {
            HSPCGP.CheckPromotion(Sdk.Callback<HSPCGP.HSPCheckPromotionMapCB>(out Answer check));
            Assert.True(check.Result.IsSuccess());
            return check.Arg<Dictionary<int, int>>(0);
        }

        [Fact]
        public void ALaunchedPromotionItemGivesItsRewardOnce()
        {
            Sdk.Start();
            Assert.Equal((int)State.HSP_CGP_PROMOTION_EXISTS, StateMap()[(int)Shape.ENDING]);
            HSPCGP.HSPPromotionItem item = Assert.Single(HSPCGP.GetPromotionInfo(Shape.ENDING));
            Assert.Contains("/cgp/promotion/" + item.GetPromotionId() + "/", item.GetEventUrl());
            // Completing before launching answers false. LaunchPromotion must come first, and it
            // moves the state to REWARD_REQUIRED.
            Assert.False(HSPCGP.CompletePromotion(item));

            Assert.True(HSPCGP.LaunchPromotion(item));
            Assert.Equal((int)State.HSP_CGP_REWARD_REQUIRED, StateMap()[(int)Shape.ENDING]);
            Assert.True(HSPCGP.CompletePromotion(item));
            // A second completion answers false, so the reward is given only once.
            Assert.False(HSPCGP.CompletePromotion(item));

            Assert.Equal((int)State.HSP_CGP_NONE, StateMap()[(int)Shape.ENDING]);
            Assert.Empty(HSPCGP.GetPromotionInfo(Shape.ENDING));
            // The map still has 3 entries after ENDING drops to NONE, so a finished shape stays in
            // the map with state NONE.
            Assert.Equal(3, StateMap().Count);
        }

        [Fact]
        public void TheFormsWithoutAnItemActOnTheNormalPromotion()
        {
            Sdk.Start();
            HSPCGP.CheckPromotion(Sdk.Callback<HSPCGP.HSPCheckPromotionCB>(out Answer check));
            Assert.Equal(State.HSP_CGP_PROMOTION_EXISTS, check.Arg<State>(0));
            HSPCGP.HSPPromotionInfo info = HSPCGP.GetPromotionInfo();
            // Passing true gives a different event URL from the default form.
            Assert.NotEqual(info.GetEventUrl(), info.GetEventUrl(true));

            Assert.True(HSPCGP.LaunchPromotion());
            Assert.True(HSPCGP.CompletePromotion(true));
            Assert.False(HSPCGP.CompletePromotion());
            Assert.Null(HSPCGP.GetPromotionInfo());
        }

        [Fact]
        public void MistakesAndASignedOutCheckAnswerNullOrAFailure()
        {
            HSPCore core = Sdk.Start();
            // A shape cast from 9 answers null rather than throwing.
            Assert.Null(HSPCGP.GetPromotionInfo((Shape)9));
            HSPCGP.SendCustomData("level", 10, Sdk.Callback<HSPCGP.HSPSendCustomDataCB>(out Answer sent));
            HSPCGP.SendCustomData("", 10, Sdk.Callback<HSPCGP.HSPSendCustomDataCB>(out Answer empty));
            Assert.True(sent.Result.IsSuccess());
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, empty.Result.GetCode());

            // After this logout, the check answers NOT_LOGIN instead of a state.
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            HSPCGP.CheckPromotion(Sdk.Callback<HSPCGP.HSPCheckPromotionCB>(out Answer check));
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, check.Result.GetCode());
        }
    }
}
