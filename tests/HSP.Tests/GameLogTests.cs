/*
 * Tests loading game logs for a member: one log per game number asked, in that order, with play
 * dates only for the game the member signed in to, and no logs once signed out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace HSP.Tests
{
    public class GameLogTests
    {
        static Answer Load(long memberNo, params int[] gameNos)
        {
            HSPGameLog.LoadGameLogs(gameNos.ToList(), memberNo, Sdk.Callback<HSPGameLog.HSPLoadGameLogsCB>(out Answer load));
            return load;
        }

        static DateTime Date(string text)
        {
            // The logs give dates as text with whole seconds and no zone; parsing with the
            // invariant culture keeps the result independent of the machine's locale.
            return DateTime.ParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void EachGameAskedForHasALogAndTheGameSignedInToIsDatedFromTheMembersFirstToLastSignIn()
        {
            HSPCore core = Sdk.Start();
            // One second is taken off because the logged dates keep only whole seconds: a sign-in
            // at 10:00:00.7 is logged as 10:00:00, which would fall before an unadjusted start
            // time of 10:00:00.4.
            DateTime beforeLogin = DateTime.UtcNow.AddSeconds(-1);
            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            // Logging out and back in makes a fresh sign-in that the last played date must follow.
            core.Login(false, Sdk.Callback<HSPCore.HSPLoginCB>(out _));

            Answer load = Load(core.GetMemberNo(), 7, core.GetGameNo());
            List<HSPGameLog> logs = load.Arg<List<HSPGameLog>>(0);

            Assert.True(load.Result.IsSuccess());
            Assert.Equal(new[] { 7, core.GetGameNo() }, logs.Select(l => l.GetGameNo()));
            Assert.True(Date(logs[1].GetLastPlayedDate()) >= beforeLogin);
            Assert.True(Date(logs[1].GetFirstPlayedDate()) <= Date(logs[1].GetLastPlayedDate()));
            Assert.Null(logs[0].GetFirstPlayedDate());
            Assert.Null(logs[0].GetLastPlayedDate());
        }

        [Fact]
        public void AMemberWhoNeverSignedInHasNoDatesAndASignedOutMemberNoLogs()
        {
            HSPCore core = Sdk.Start();
            HSPGameLog log = Assert.Single(Load(core.GetMemberNo() + 1, 7).Arg<List<HSPGameLog>>(0));
            Assert.Null(log.GetFirstPlayedDate());
            Assert.Null(log.GetLastPlayedDate());

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            Answer load = Load(core.GetMemberNo(), 7);
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, load.Result.GetCode());
            Assert.Empty(load.Arg<List<HSPGameLog>>(0));
        }
    }
}
