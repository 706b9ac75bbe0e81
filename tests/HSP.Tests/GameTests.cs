/*
 * Tests loading games by number and by page, launching their apps, and the refusal when the member
 * is signed out.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace HSP.Tests
{
    public class GameTests
    {
        [Fact]
        public void GamesLoadByNumbersAndOnlyTheRunningOneLaunchesItsApp()
        {
            HSPCore core = Sdk.Start();
            HSPGame.LoadGames(new List<int> { 4242, core.GetGameNo() }, Sdk.Callback<HSPGame.HSPLoadGamesCB>(out Answer load));
            List<HSPGame> games = load.Arg<List<HSPGame>>(0);

            Assert.True(load.Result.IsSuccess());
            // Games come back in the order asked, including 4242, which is not the running game.
            Assert.Equal(new[] { 4242, core.GetGameNo() }, games.Select(g => g.GetGameNo()));
            Assert.Equal(core.GetGameID(), games[1].GetGameID());
            // Only the running game's LaunchApp returns true, yet LaunchAppOrStore still returns
            // true for 4242.
            Assert.Equal(new[] { false, true }, games.Select(g => g.LaunchApp("game://back")));
            Assert.True(games[0].LaunchAppOrStore("game://back"));
        }

        [Fact]
        public void ThePagedCatalogueHoldsTheRunningGameAndNeedsASignedInMember()
        {
            HSPCore core = Sdk.Start();
            // Pages here start at 0: page 0 of size 10 holds just the running game and page 1 is
            // empty.
            HSPGame.LoadGames(0, 10, Sdk.Callback<HSPGame.HSPLoadGamesCB>(out Answer first));
            HSPGame.LoadGames(1, 10, Sdk.Callback<HSPGame.HSPLoadGamesCB>(out Answer next));

            Assert.Equal(core.GetGameNo(), Assert.Single(first.Arg<List<HSPGame>>(0)).GetGameNo());
            Assert.Empty(next.Arg<List<HSPGame>>(0));

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            HSPGame.LoadGames(new List<int> { 1, 2 }, Sdk.Callback<HSPGame.HSPLoadGamesCB>(out Answer signedOut));
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            // A refused load still passes an empty list rather than null.
            Assert.Empty(signedOut.Arg<List<HSPGame>>(0));
        }
    }
}
