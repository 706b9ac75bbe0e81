// Stand-in for the Java side (see HSPUnityPluginActivity.cs): member data storage, one key/value
// store per member number.
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        static readonly Dictionary<long, Dictionary<string, string>> memberDataStores = new Dictionary<long, Dictionary<string, string>>();

        static Dictionary<string, string> MemberDataStoreOf(long member)
        {
            Dictionary<string, string> store;
            if (!memberDataStores.TryGetValue(member, out store))
            {
                memberDataStores[member] = store = new Dictionary<string, string>();
            }
            return store;
        }

        public static void hsp_memberDataStorage_saveMemberData(string[] keys, string[] values, int handlerNum)
        {
            int result;
            if (MessageServed(keys.Length > 0, out result))
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    MemberDataStoreOf(memberNo)[keys[i]] = values[i];
                }
            }
            Send("hsp_memberDataStorage_saveMemberData_onMemberDataSave", handlerNum, result);
        }

        public static void hsp_memberDataStorage_loadMemberData(string[] keys, int handlerNum)
        {
            MemberDataSend("hsp_memberDataStorage_loadMemberData_onMemberDataLoad", handlerNum, memberNo, keys);
        }

        public static void hsp_memberDataStorage_removeMemberData(string[] keys, int handlerNum)
        {
            int result;
            if (MessageServed(true, out result))
            {
                foreach (string key in keys)
                {
                    MemberDataStoreOf(memberNo).Remove(key);
                }
            }
            Send("hsp_memberDataStorage_removeMemberData_onMemberDataRemove", handlerNum, result);
        }

        public static void hsp_memberDataStorage_loadMemberDataFromMemberNo(long targetMemberNo, string[] keys, int handlerNum)
        {
            MemberDataSend("hsp_memberDataStorage_loadMemberDataFromMemberNo_onMemberDataLoad", handlerNum, targetMemberNo, keys);
        }

        /// <summary>Answers the member's stored values of the keys asked for, each key once.</summary>
        static void MemberDataSend(string handler, int handlerNum, long member, string[] keys)
        {
            int result;
            Dictionary<string, string> store = MessageServed(member > 0, out result) ? MemberDataStoreOf(member) : new Dictionary<string, string>();
            string[] found = keys.Distinct().Where(store.ContainsKey).ToArray();
            Send(handler, handlerNum, found.Length, found.Select(k => new[] { k, store[k] }), result);
        }
    }
}
