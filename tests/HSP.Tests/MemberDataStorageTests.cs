/*
 * Tests a per-member key-value store: saving, loading by key, removing keys, loading another
 * member's store, and the failures for an empty save or a signed-out member. Loaded checks that
 * the answer succeeded before giving its dictionary, so each load asserts success along the way.
 */
using System.Collections.Generic;
using Xunit;

namespace HSP.Tests
{
    public class MemberDataStorageTests
    {
        static Answer Save(Dictionary<string, string> data)
        {
            HSPMemberDataStorage.SaveMemberData(data, Sdk.Callback<HSPMemberDataStorage.HSPSaveMemberDataCB>(out Answer saved));
            return saved;
        }

        static Dictionary<string, string> Loaded(Answer loaded)
        {
            Assert.True(loaded.Result.IsSuccess());
            return loaded.Arg<Dictionary<string, string>>(0);
        }

        static Dictionary<string, string> Load(params string[] keys)
        {
            HSPMemberDataStorage.LoadMemberData(new List<string>(keys), Sdk.Callback<HSPMemberDataStorage.HSPLoadMemberDataCB>(out Answer loaded));
            return Loaded(loaded);
        }

        [Fact]
        public void SavedValuesAreLoadedByTheirKeys()
        {
            Sdk.Start();
            Dictionary<string, string> data = new Dictionary<string, string> { { "level", "7" }, { "name", "Kim" } };
            Assert.True(Save(data).Result.IsSuccess());

            // The load asks for level twice and for a key never saved, yet returns just the two
            // saved pairs: repeats collapse and missing keys are left out.
            Assert.Equal(data, Load("level", "name", "level", "missing"));
        }

        [Fact]
        public void RemovedKeysAreNoLongerLoaded()
        {
            Sdk.Start();
            Save(new Dictionary<string, string> { { "coins", "5" }, { "stage", "3" } });

            HSPMemberDataStorage.RemoveMemberData(new List<string> { "coins" }, Sdk.Callback<HSPMemberDataStorage.HSPRemoveMemberDataCB>(out Answer removed));

            Assert.True(removed.Result.IsSuccess());
            // Asking for the removed key along with a kept one succeeds and returns only the kept
            // pair.
            Assert.Equal(new Dictionary<string, string> { { "stage", "3" } }, Load("coins", "stage"));
        }

        [Fact]
        public void AMembersStoreIsLoadedByItsNumber()
        {
            long me = Sdk.Start().GetMemberNo();
            Save(new Dictionary<string, string> { { "title", "hero" } });

            foreach (long member in new[] { me, me + 1 })
            {
                HSPMemberDataStorage.LoadMemberDataFromMemberNo(member, new List<string> { "title" },
                    Sdk.Callback<HSPMemberDataStorage.HSPLoadMemberDataCB>(out Answer loaded));
                // The member one above has saved nothing, so its load succeeds with no values
                // rather than failing.
                Assert.Equal(member == me ? new[] { "hero" } : new string[0], Loaded(loaded).Values);
            }
        }

        [Fact]
        public void ASaveWithNoKeysOrSignedOutFails()
        {
            HSPCore core = Sdk.Start();
            // An empty dictionary counts as invalid input even while signed in.
            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_INVALID_PARAMETER, Save(new Dictionary<string, string>()).Result.GetCode());

            core.Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));

            Assert.Equal(HSPResult.HSPResultCode.HSP_RESULT_CODE_NOT_LOGIN, Save(new Dictionary<string, string> { { "k", "v" } }).Result.GetCode());
        }
    }
}
