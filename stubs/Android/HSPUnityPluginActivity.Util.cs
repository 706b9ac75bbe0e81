// Stand-in for the Java side (see HSPUnityPluginActivity.cs): device utilities. It answers from
// this machine where it can (the plugin's HSP version, a device id made from the machine's name,
// the country of the current culture) and plainly otherwise: no carrier (no SIM card, "" as Android
// gives), not cheating, not cracked, the age gate and terms dialogs answered by a user who meets
// the age requirement and agrees, the Joga web view closed. The address book holds only the
// entries given to UtilAddAddressBookEntry (none otherwise).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using EVDANO.Hsp;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The address book's entries: name and phone number.</summary>
        static readonly List<string[]> utilAddressBook = new List<string[]>();

        /// <summary>Puts an entry in the device's address book (for a test or a run; it starts empty).</summary>
        public static void UtilAddAddressBookEntry(string name, string phoneNo)
        {
            utilAddressBook.Add(new[] { name, phoneNo });
        }

        public static string hsp_util_getHSPVersion()
        {
            return HSPUnityPlugin.Version;
        }

        /// <summary>16 hex digits, as an Android id, that stay the same on this machine.</summary>
        public static string hsp_util_getUniqueDeviceID()
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName)), 0, 8).ToLowerInvariant();
        }

        /// <summary>The two-letter country of the current culture; "" for the invariant culture.</summary>
        public static string hsp_util_getCountryCode()
        {
            string culture = CultureInfo.CurrentCulture.Name;
            return culture.Length == 0 ? string.Empty : new RegionInfo(CultureInfo.CreateSpecificCulture(culture).Name).TwoLetterISORegionName;
        }

        public static string hsp_util_getCarrierName()
        {
            return string.Empty;
        }

        public static string hsp_util_getCarrierCode()
        {
            return string.Empty;
        }

        public static void hsp_util_checkCrackedDevice(int handlerNum)
        {
            Send("hsp_util_checkCrackedDevice_onCrackedDeviceCheck", handlerNum, false, Success());
        }

        public static void hsp_util_checkCheating(int handlerNum)
        {
            Send("hsp_util_checkCheating_onCheatingCheck", handlerNum, false, Success());
        }

        public static void hsp_util_alertViewWithAgeRequirement(int handlerNum)
        {
            Send("hsp_util_alertViewWithAgeRequirement_onCheckResult", handlerNum, (int)HSPUtil.HSPAgeRequirement.MEET_AGE);
        }

        public static void hsp_util_jogaWebView(int handlerNum)
        {
            Send("hsp_util_jogaWebView_onResult", handlerNum, (int)HSPUtil.HSPJogaResult.CLOSED);
        }

        public static void hsp_util_alertViewWithToastTerms(int handlerNum)
        {
            Send("hsp_util_alertViewWithToastTerms_onCheckResult", handlerNum, true);
        }

        public static void hsp_util_queryAddressBookInfos(int handlerNum)
        {
            Send("hsp_util_queryAddressBookInfos_onReceive", handlerNum, utilAddressBook.Count, utilAddressBook, Success());
        }
    }
}
