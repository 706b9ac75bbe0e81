/*
 * Each public method here takes one string message, res, and turns it into a typed call on a
 * callback object stored in HSPCallbackHandler, for Twitter, Kakao, Band, Jiuhao, utility, web
 * client and member data storage requests. Every method first reads an int callback key, looks it
 * up, and casts the stored object to the callback type that method expects. Only when the cast
 * succeeds does it read the remaining fields, in a fixed order, build an HSPResult where the
 * message carries one, write debug logs, invoke the callback and then unregister the key. The
 * registry is the only shared state: a key must be registered before its message arrives, and it
 * serves a single message because it is removed after use.
 */
using UnityEngine;
using System.Collections.Generic;
using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public partial class HSPUnityPluginController : MonoBehaviour
{
    #region HSPTwitter-related converters
    /// <summary>
    /// Reply to a screenshot feed: the message carries the callback key followed by one int result
    /// code.
    /// </summary>
    public void hsp_twitter_feedScreenShot_onFeed(string res)
    {
        // The key is always the first field. The same res is passed by ref to every read, and
        // later calls return later fields, so the order of reads must match the order the fields
        // were written in.
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        // The as cast gives null when GetCallback returns null or an object of another type. In
        // that case nothing more is read from res, no callback runs and the key stays registered.
        HSPTwitter.HSPTwitterFeedScreenShotCB callback = HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterFeedScreenShotCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            // The result code is the second field. It is read only after the callback has been
            // found, because the key has to be consumed first.
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            // The raw int is wrapped unchanged; deciding what counts as success is left to
            // HSPResult.
            HSPResult hspResult = new HSPResult(hspResultInt);

            callback.OnFeed(hspResult);
            // Unregistering happens after OnFeed returns, so an exception thrown inside OnFeed
            // leaves the key in the registry.
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Same layout as the screenshot reply (key, then result code), but the stored callback must be
    /// an HSPTwitterFeedImageCB; a key registered with any other type is ignored.
    /// </summary>
    public void hsp_twitter_feedImagePath_onFeed(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        // The cast type is what ties this handler to its request. The key alone does not tell the
        // handlers apart.
        HSPTwitter.HSPTwitterFeedImageCB callback = HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterFeedImageCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            callback.OnFeed(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code, delivered to an HSPTwitterFeedByUICB. Like the other feed replies, no
    /// log is written here.
    /// </summary>
    public void hsp_twitter_feedByUI_onFeed(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterFeedByUICB callback = HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterFeedByUICB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            callback.OnFeed(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code for the UI screenshot feed; the callback must be an
    /// HSPTwitterFeedScreenShotByUICB.
    /// </summary>
    public void hsp_twitter_feedScreenShotByUI_onFeed(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterFeedScreenShotByUICB callback = HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterFeedScreenShotByUICB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            callback.OnFeed(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code for the UI image-path feed; the callback must be an
    /// HSPTwitterFeedImageByUICB.
    /// </summary>
    public void hsp_twitter_feedImagePathByUI_onFeed(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterFeedImageByUICB callback = HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterFeedImageByUICB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            callback.OnFeed(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Reply carrying a user name: the key, one string, then the result code.
    /// </summary>
    public void hsp_twitter_requestUserName_onUserNameReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterRequestUserNameCB callback = HSPCallbackHandler.GetCallback(callbackKey) as
            HSPTwitter.HSPTwitterRequestUserNameCB;

        if (callback != null)
        {
            string userName = "";
            int hspResultInt = 0;
            // The name comes before the result code, so this read has to stay ahead of the int
            // read. Swapping the two would try to read the name field as the code.
            StringBuilder.GetStringValue(ref res, ref userName);
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The name is passed along with the result whether or not the result reports success.
            // The callback has to check hspResult before relying on the name.
            callback.OnUserNameReceive(userName, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Friend list reply: the key, an int count, that many long IDs, then the result code.
    /// </summary>
    public void hsp_twitter_requestFriendList_onFriendListReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterRequestFriendListCB callback = 
            HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterRequestFriendListCB;

        if (callback != null)
        {
            List<long> twitterIds = new List<long>();
            int friendCount = 0;
            // The count controls how many longs are read. For a message holding key, 2, 111, 222,
            // 0, the list becomes [111, 222] and the result code is 0. With a count of zero or
            // less the loop does not run, and the next field is read as the result code.
            StringBuilder.GetIntValue(ref res, ref friendCount);
            for (int i = 0; i < friendCount; i++ )
            {
                long twitterId = 0;
                StringBuilder.GetLongValue(ref res, ref twitterId);
                // IDs are added in message order, so the callback's list keeps the order of the
                // message.
                twitterIds.Add(twitterId);
            }
            
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The list is passed even when the result is a failure; in that case it holds whatever
            // entries the message contained.
            callback.OnFriendListReceive(twitterIds, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// The message holds three length-prefixed blocks (IDs, user names, image URLs), then the
    /// result code. Each block has its own count.
    /// </summary>
    public void hsp_twitter_requestFriendInfos_onFriendInfosReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPTwitter.HSPTwitterRequestFriendInfosCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPTwitter.HSPTwitterRequestFriendInfosCB;

        if (callback != null)
        {
            // The ID block is read exactly as in the friend list reply: a count followed by that
            // many longs.
            List<long> twitterIds = new List<long>();
            int friendCount = 0;
            StringBuilder.GetIntValue(ref res, ref friendCount);
            for (int i = 0; i < friendCount; i++)
            {
                long twitterId = 0;
                StringBuilder.GetLongValue(ref res, ref twitterId);
                twitterIds.Add(twitterId);
            }

            List<string> userNames = new List<string>();
            int userNameCount = 0;
            // This count is read on its own instead of reusing friendCount. The three lists are
            // therefore not forced to the same length, and pairing them by index assumes the
            // counts agree.
            StringBuilder.GetIntValue(ref res, ref userNameCount);
            for (int i = 0; i < userNameCount; i++)
            {
                // Starts as null, so the list holds whatever GetStringValue writes into it.
                string userName = null;
                StringBuilder.GetStringValue(ref res, ref userName);
                userNames.Add(userName);
            }

            // Image URLs follow the user names directly, with their own count before them.
            List<string> imageUrls = new List<string>();
            int imageUrlCount = 0;
            // Read only after every user name has been consumed; the URL block's position depends
            // on userNameCount being correct.
            StringBuilder.GetIntValue(ref res, ref imageUrlCount);
            for (int i = 0; i < imageUrlCount; i++)
            {
                string imageUrl = null;
                StringBuilder.GetStringValue(ref res, ref imageUrl);
                imageUrls.Add(imageUrl);
            }

            int hspResultInt = 0;
            // The result code is the last field and comes after all three blocks.
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The three lists keep message order and reach the callback as separate lists.
            callback.OnFriendInfosReceive(twitterIds, userNames, imageUrls, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPKakao-related converters
    /// <summary>
    /// Maps Kakao IDs to HSP member numbers. The message holds the key, a count, that many pairs of
    /// string ID and long member number, then the result code.
    /// </summary>
    public void hsp_kakao_queryHSPMemberNos_onHSPMemberNosReceive(string res) 
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPKakao.HSPQueryHSPMemberNosCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPKakao.HSPQueryHSPMemberNosCB;

        if (null != callback)
        {
            int count = 0;
            // Keyed by Kakao ID. Dictionary.Add throws ArgumentException on a repeated key, which
            // would stop the method before the callback runs or the key is unregistered.
            Dictionary<string, long> hspMemberNos = new Dictionary<string, long>();

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                string kakaoID = string.Empty;
                long hspMemberNo = 0;

                // Within each pair the string ID comes first and the long second. The reverse
                // Kakao query below reads them the other way round.
                StringBuilder.GetStringValue(ref res, ref kakaoID);
                StringBuilder.GetLongValue(ref res, ref hspMemberNo);

                // Example: count 1 with pair "k1", 42 gives a dictionary holding one entry, "k1" →
                // 42.
                hspMemberNos.Add(kakaoID, hspMemberNo);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The success branch only affects logging. The callback below receives the dictionary
            // and the result in both branches.
            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Query HSP member no success");

                string logMessage = string.Empty;
                foreach (KeyValuePair<string, long> pair in hspMemberNos)
                {
                    // One line per entry, so the pair above is logged as "Kakao ID : k1, Member no
                    // : 42" followed by a newline. Dictionary enumeration order is not guaranteed
                    // to match message order.
                    logMessage += string.Format("Kakao ID : {0}, Member no : {1}\n", pair.Key, pair.Value);
                }
                // With no pairs the message stays empty and no second log line is written.
                if (!string.IsNullOrEmpty(logMessage))
                {
                    HSPLog.Debug(logMessage);
                }
            }
            else
            {
                // {0:x} formats the code in lowercase hexadecimal, so a code of 255 is logged as
                // ff.
                HSPLog.Debug(string.Format("Failed to query HSP member no. Err code : {0:x}", hspResult.GetCode()));
            }

            // The dictionary is handed over as built here; on failure it may be empty.
            callback.onHSPMemberNosReceive(hspMemberNos, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);                
        }
    }

    /// <summary>
    /// Reverse of the Kakao member-number query: pairs arrive as long member number then string
    /// Kakao ID, and the dictionary is keyed by the number.
    /// </summary>
    public void hsp_kakao_queryKakaoIds_onKakaoIDsReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPKakao.HSPQueryKakaoIDsCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPKakao.HSPQueryKakaoIDsCB;

        if (null != callback)
        {
            int count = 0;
            Dictionary<long, string> kakaoIDs = new Dictionary<long, string>();

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                long hspMemberNo = 0;
                string kakaoID = string.Empty;

                // The member number has to be read first here. Reading the string first, as the
                // forward query does, would misparse every later field.
                StringBuilder.GetLongValue(ref res, ref hspMemberNo);
                StringBuilder.GetStringValue(ref res, ref kakaoID);

                // A repeated member number makes Add throw, ending the method before the callback
                // runs or the key is removed.
                kakaoIDs.Add(hspMemberNo, kakaoID);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Query Kakao ID success");

                string logMessage = string.Empty;
                foreach (KeyValuePair<long, string> pair in kakaoIDs)
                {
                    // Entries are logged with member number first, matching the dictionary's key.
                    logMessage += string.Format("Member no : {0}, Kakao ID : {1}\n", pair.Key, pair.Value);
                }
                if (!string.IsNullOrEmpty(logMessage))
                {
                    HSPLog.Debug(logMessage);
                }
            }
            else
            {
                // Uses the same hexadecimal formatting of the result code as the other failure
                // logs.
                HSPLog.Debug(string.Format("Failed to query Kakao ID. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.OnKakaoIDsReceive(kakaoIDs, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPBand-related converters
    /// <summary>
    /// Same layout as the Kakao member-number query (key, count, pairs of string Band ID and long
    /// member number, result code), delivered to an HSPBandQueryHSPMemberNosCB.
    /// </summary>
    public void hsp_band_queryHSPMemberNos_onHSPMemberNosReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPBand.HSPBandQueryHSPMemberNosCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPBand.HSPBandQueryHSPMemberNosCB;

        if (null != callback)
        {
            int count = 0;
            Dictionary<string, long> hspMemberNos = new Dictionary<string, long>();

            // The count is read only after the callback check; when the cast fails, none of the
            // pairs are read.
            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                string bandID = string.Empty;
                long hspMemberNo = 0;

                StringBuilder.GetStringValue(ref res, ref bandID);
                StringBuilder.GetLongValue(ref res, ref hspMemberNo);

                // Keyed by Band ID, so a repeated Band ID in the message makes Add throw.
                hspMemberNos.Add(bandID, hspMemberNo);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                // This success text and the failure text below are identical to the Kakao
                // handler's, so the log alone does not show which service replied; the per-entry
                // lines say "Band ID".
                HSPLog.Debug("Query HSP member no success");

                string logMessage = string.Empty;
                foreach (KeyValuePair<string, long> pair in hspMemberNos)
                {
                    logMessage += string.Format("Band ID : {0}, Member no : {1}\n", pair.Key, pair.Value);
                }
                if (!string.IsNullOrEmpty(logMessage))
                {
                    HSPLog.Debug(logMessage);
                }
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query HSP member no. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.OnHSPMemberNosReceive(hspMemberNos, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Reverse Band query: pairs arrive as long member number then string Band ID, keyed by the
    /// number.
    /// </summary>
    public void hsp_band_queryBandIds_onBandIDsReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPBand.HSPBandQueryBandIDsCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPBand.HSPBandQueryBandIDsCB;

        if (null != callback)
        {
            int count = 0;
            Dictionary<long, string> bandIDs = new Dictionary<long, string>();

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                long hspMemberNo = 0;
                string bandID = string.Empty;

                // Number before ID, mirroring the Kakao reverse query; the order must match the
                // message.
                StringBuilder.GetLongValue(ref res, ref hspMemberNo);
                StringBuilder.GetStringValue(ref res, ref bandID);

                // A repeated member number makes Add throw before the callback is reached.
                bandIDs.Add(hspMemberNo, bandID);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Query Band ID success");

                string logMessage = string.Empty;
                foreach (KeyValuePair<long, string> pair in bandIDs)
                {
                    logMessage += string.Format("Member no : {0}, Band ID : {1}\n", pair.Key, pair.Value);
                }
                if (!string.IsNullOrEmpty(logMessage))
                {
                    HSPLog.Debug(logMessage);
                }
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to query Band ID. Err code : {0:x}", hspResult.GetCode()));
            }

            // The callback receives the map and the result regardless of success.
            callback.OnBandIDsReceive(bandIDs, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPJiuhao-related converters
    /// <summary>
    /// Jiuhao replies contain only the key and an int result code.
    /// </summary>
    public void hsp_jiuhao_showToolBar_onHSPResultReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);
        
        // All five Jiuhao handlers cast to the same HSPJiuhao.HSPResultCB, so any of them would
        // accept a key registered for another. Only the log text tells them apart.
        HSPJiuhao.HSPResultCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPJiuhao.HSPResultCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The branch only chooses a log line; the callback runs in both cases.
            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Show toolbar success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to show toolbar. Err code : {0:x}", hspResult.GetCode()));
            }

            // The callback gets only the HSPResult. Which action it refers to depends on what was
            // registered under the key.
            callback.onHSPResultReceive(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Same layout and callback type as showToolBar; only the logged action differs.
    /// </summary>
    public void hsp_jiuhao_hideToolBar_onHSPResultReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPJiuhao.HSPResultCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPJiuhao.HSPResultCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Hide toolbar success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to hide toolbar. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.onHSPResultReceive(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code for entering the platform, using the shared HSPResultCB type.
    /// </summary>
    public void hsp_jiuhao_enterPlatform_onHSPResultReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPJiuhao.HSPResultCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPJiuhao.HSPResultCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Enter platform success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to enter platform. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.onHSPResultReceive(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code for entering the BBS, using the shared HSPResultCB type.
    /// </summary>
    public void hsp_jiuhao_enterBBS_onHSPResultReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPJiuhao.HSPResultCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPJiuhao.HSPResultCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Enter BBS success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to enter BBS. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.onHSPResultReceive(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Key then result code for entering user feedback, using the shared HSPResultCB type.
    /// </summary>
    public void hsp_jiuhao_enterUserFeedback_onHSPResultReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPJiuhao.HSPResultCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPJiuhao.HSPResultCB;

        if (callback != null)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Enter user feedback success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to enter user feedback. Err code : {0:x}", hspResult.GetCode()));
            }

            callback.onHSPResultReceive(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPUtil-related converters
    /// <summary>
    /// Cheating check reply: the key, a bool flag, then the int result code.
    /// </summary>
    public void hsp_util_checkCheating_onCheatingCheck(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPCheckCheatingCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPCheckCheatingCB;

        if (callback != null)
        {
            bool hasCheating = false;
            int hspResultInt = 0;

            // The flag comes before the result code, so it is read first.
            StringBuilder.GetBoolValue(ref res, ref hasCheating);
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            // The flag is logged only on success but passed to the callback in both cases. On
            // failure it holds whatever was read from the message, which starts as false.
            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Check cheating success");
                HSPLog.Debug(string.Format("Is cheated? {0}", hasCheating));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to check cheating. Err code : {0:x}", hspResult.GetCode()));
            }
            
            callback.OnCheatingCheck(hasCheating, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Same layout as the cheating check: key, bool, result code, delivered to an
    /// HSPCheckCrackedDeviceCB.
    /// </summary>
    public void hsp_util_checkCrackedDevice_onCrackedDeviceCheck(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPCheckCrackedDeviceCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPCheckCrackedDeviceCB;

        if (callback != null)
        {
            bool isCrackedDevice = false;
            int hspResultInt = 0;

            // The bool is read before the code, in the same order as the cheating check.
            StringBuilder.GetBoolValue(ref res, ref isCrackedDevice);
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Check cracked device success");
                HSPLog.Debug(string.Format("Is crached device? {0}", isCrackedDevice));
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to check cracked device. Err code : {0:x}",
                    hspResult.GetCode()));
            }

            // As with the cheating check, the flag is passed even when the result is a failure.
            callback.OnCrackedDeviceCheck(isCrackedDevice, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// This reply has no HSPResult. After the key it carries one int that is cast to
    /// HSPUtil.HSPAgeRequirement.
    /// </summary>
    public void hsp_util_alertViewWithAgeRequirement_onCheckResult(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPAlertViewWithAgeRequirementCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPAlertViewWithAgeRequirementCB;

        if (null != callback)
        {
            // -1 is only the starting value. Casting an int to an enum in C# never throws, so a
            // number with no named member still reaches the callback, and the log prints it as a
            // number.
            int ageRequirementInt = -1;
            StringBuilder.GetIntValue(ref res, ref ageRequirementInt);

            HSPLog.Debug(string.Format("Result : {0}", (HSPUtil.HSPAgeRequirement)ageRequirementInt));
            // The unregister call comes right after, so each age check answers exactly one stored
            // callback.
            callback.OnCheckResult((HSPUtil.HSPAgeRequirement)ageRequirementInt);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }        
    }

    /// <summary>
    /// Like the age check, there is no HSPResult: the key is followed by one int, cast to
    /// HSPUtil.HSPJogaResult.
    /// </summary>
    public void hsp_util_jogaWebView_onResult(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPJogaWebViewCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPJogaWebViewCB;

        if (null != callback)
        {
            int jogaResultInt = -1;
            // Any int is accepted. The cast does not validate it against the enum's defined
            // values.
            StringBuilder.GetIntValue(ref res, ref jogaResultInt);

            HSPLog.Debug(string.Format("Result : {0}", (HSPUtil.HSPJogaResult)jogaResultInt));
            callback.onResult((HSPUtil.HSPJogaResult)jogaResultInt);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// This reply carries only the key and one bool for agreement; it has no result code.
    /// </summary>
    public void hsp_util_alertViewWithToastTerms_onCheckResult(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPAlertViewWithToastTermsCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPAlertViewWithToastTermsCB;

        if (null != callback)
        {
            bool isAgree = false;
            StringBuilder.GetBoolValue(ref res, ref isAgree);

            HSPLog.Debug(string.Format("Is agree? {0}", isAgree));
            // The bool is passed straight through; false here covers only what the message sent,
            // since nothing else is read.
            callback.onCheckResult(isAgree);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Address book reply: the key, a count, that many pairs of name and phone number strings, then
    /// the result code.
    /// </summary>
    public void hsp_util_queryAddressBookInfos_onReceive(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPUtil.HSPAddressBookInfoCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPUtil.HSPAddressBookInfoCB;

        if (null != callback)
        {
            List<HSPAddressBookPersonalInfo> infos = new List<HSPAddressBookPersonalInfo>();
            int infoCount = 0;
            
            StringBuilder.GetIntValue(ref res, ref infoCount);
            for (int i = 0; i < infoCount; ++i)
            {
                string name = string.Empty;
                string phoneNo = string.Empty;
                // Name is read before phone number within each pair; swapping these would swap the
                // fields in every entry.
                StringBuilder.GetStringValue(ref res, ref name);
                StringBuilder.GetStringValue(ref res, ref phoneNo);

                // Each pair becomes one HSPAddressBookPersonalInfo, and the list keeps message
                // order. Repeated entries are kept, since a list does not reject duplicates.
                HSPAddressBookPersonalInfo info = new HSPAddressBookPersonalInfo(name, phoneNo);
                infos.Add(info);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Read addressbook info success");

                string logMessage = string.Empty;
                foreach (HSPAddressBookPersonalInfo elem in infos)
                {
                    // The log reads each entry back through its getters, one line per person.
                    logMessage += string.Format("Name : {0}, Phone no : {1}\n", elem.GetName(), elem.GetPhoneNo());
                }
                if (!string.IsNullOrEmpty(logMessage))
                {
                    HSPLog.Debug(logMessage);
                }
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to read addressbook info. Err code : {0:x}",
                    hspResult.GetCode()));
            }
            
            // The list is passed even on failure, holding whatever entries the message contained.
            callback.onReceive(infos, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPWebClient-related converters
    /// <summary>
    /// Web client reply: the key, one string URL, then the result code.
    /// </summary>
    public void hsp_webClient_process_onResult(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPWebClient.HSPWebClientCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as HSPWebClient.HSPWebClientCB;

        if (null != callback)
        {
            string webUrl = string.Empty;
            int hspResultInt = 0;
            // The URL precedes the code, so it is read first.
            StringBuilder.GetStringValue(ref res, ref webUrl);
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Process success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to process. Err code : {0:x}", hspResult.GetCode()));
            }

            // The URL reaches the callback whether or not the result is a success.
            callback.OnResult(webUrl, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion

    #region HSPMemberDataStorage-related converters
    /// <summary>
    /// Member data load reply: the key, a count, that many key/value string pairs, then the result
    /// code.
    /// </summary>
    public void hsp_memberDataStorage_loadMemberData_onMemberDataLoad(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPMemberDataStorage.HSPLoadMemberDataCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as
            HSPMemberDataStorage.HSPLoadMemberDataCB;

        if (null != callback)
        {
            int count = 0;
            Dictionary<string, string> keyValues = new Dictionary<string, string>();

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                string key = string.Empty;
                string value = string.Empty;
                // Within each pair the key comes first, then the value.
                StringBuilder.GetStringValue(ref res, ref key);
                StringBuilder.GetStringValue(ref res, ref value);

                // A repeated key in the message makes Add throw ArgumentException, so neither the
                // callback nor the unregister runs.
                keyValues.Add(key, value);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                // Unlike the query handlers, the loaded pairs themselves are not logged, only the
                // outcome.
                HSPLog.Debug("Load member data success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to load member data. Err code : {0:x}",
                    hspResult.GetCode()));
            }

            // The dictionary is passed in both outcomes; on failure it may be empty.
            callback.OnMemberDataLoad(keyValues, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Save reply: only the key and a result code.
    /// </summary>
    public void hsp_memberDataStorage_saveMemberData_onMemberDataSave(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPMemberDataStorage.HSPSaveMemberDataCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as
                HSPMemberDataStorage.HSPSaveMemberDataCB;

        if (null != callback)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Save member data success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to save member data. Err code : {0:x}",
                    hspResult.GetCode()));
            }

            // The callback learns the outcome only through hspResult.
            callback.OnMemberDataSave(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Remove reply: only the key and a result code, with the same layout as save.
    /// </summary>
    public void hsp_memberDataStorage_removeMemberData_onMemberDataRemove(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPMemberDataStorage.HSPRemoveMemberDataCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as
                HSPMemberDataStorage.HSPRemoveMemberDataCB;

        if (null != callback)
        {
            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Remove member data success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to remove member data. Err code : {0:x}",
                    hspResult.GetCode()));
            }

            // The key is unregistered right after the callback, so a second message with the same
            // key finds nothing and is ignored.
            callback.OnMemberDataRemove(hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }

    /// <summary>
    /// Same layout and the same HSPLoadMemberDataCB type as loadMemberData, so either handler
    /// accepts a key registered for the other. Only the log wording differs.
    /// </summary>
    public void hsp_memberDataStorage_loadMemberDataFromMemberNo_onMemberDataLoad(string res)
    {
        int callbackKey = -1;
        StringBuilder.GetIntValue(ref res, ref callbackKey);

        HSPMemberDataStorage.HSPLoadMemberDataCB callback =
            HSPCallbackHandler.GetCallback(callbackKey) as
            HSPMemberDataStorage.HSPLoadMemberDataCB;

        if (null != callback)
        {
            int count = 0;
            Dictionary<string, string> keyValues = new Dictionary<string, string>();

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; ++i)
            {
                string key = string.Empty;
                string value = string.Empty;
                StringBuilder.GetStringValue(ref res, ref key);
                StringBuilder.GetStringValue(ref res, ref value);

                // Same duplicate-key rule as the other load: a repeated key throws before the
                // callback is reached.
                keyValues.Add(key, value);
            }


            int hspResultInt = 0;
            StringBuilder.GetIntValue(ref res, ref hspResultInt);
            HSPResult hspResult = new HSPResult(hspResultInt);

            if (hspResult.IsSuccess())
            {
                HSPLog.Debug("Load member data with member no success");
            }
            else
            {
                HSPLog.Debug(string.Format("Failed to load member data with member no. Err code : {0:x}",
                    hspResult.GetCode()));
            }

            // The callback has the same signature as the plain load, so it cannot tell from its
            // arguments which request produced the data.
            callback.OnMemberDataLoad(keyValues, hspResult);
            HSPCallbackHandler.UnregisterCallback(callbackKey);
        }
    }
    #endregion
}
