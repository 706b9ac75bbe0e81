/*
 * HSPUnityPluginController
 *
 * Controller class for Unity to recieve sdk callback events
 */
using UnityEngine;
using EVDANO.Hsp;
using System.Collections.Generic;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public partial class HSPUnityPluginController : MonoBehaviour {

  ////////////////////////////////////////////////////////////////////////
  // Storage

  public static void hsp_memberDataStorage_saveMemberData(
      string[] keys,
      string[] values,
      int handlerNum) {
    // Hands the call to the static method of the same name on _activityClass, passing the key
    // array, value array and handler number as given. Nothing is returned here, so any outcome can
    // only reach the game through the handler number and not through this method.
    _activityClass.CallStatic("hsp_memberDataStorage_saveMemberData", keys, values, handlerNum);
  }

  /// <summary>
  /// Sends only a key array and a handler number, with no values, to the method of the same name on
  /// _activityClass.
  /// </summary>
  public static void hsp_memberDataStorage_removeMemberData(
      string[] keys,
      int handlerNum) {
    _activityClass.CallStatic("hsp_memberDataStorage_removeMemberData", keys, handlerNum);
  }

  /// <summary>
  /// Unlike the other two storage calls, this one sends a 64-bit member number ahead of the keys.
  /// The argument order given to CallStatic must stay memberNo, keys, handlerNum to match the
  /// signature of the called method.
  /// </summary>
  public static void hsp_memberDataStorage_loadMemberDataFromMemberNo(
      long memberNo,
      string[] keys,
      int handlerNum) {
    _activityClass.CallStatic("hsp_memberDataStorage_loadMemberDataFromMemberNo", memberNo, keys, handlerNum);
  }

  ////////////////////////////////////////////////////////////////////////
  // API callback methods

  public void hsp_achievement_loadAchievements_onAchievementsLoad(string res)
  {
    // Every reply string begins with the handler number. Each GetIntValue call takes res by
    // reference and reads the fields that follow in a fixed order, so the sequence of reads in
    // each handler must match the order in which the reply was written.
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    // GetCallback returns whatever is registered under the number. The as cast gives null when
    // nothing is registered and also when the registered object is a different callback type. In
    // either case the rest of res is not parsed and nothing is unregistered.
    HSPAchievement.HSPLoadAchievementsCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPAchievement.HSPLoadAchievementsCB;
    if (callback != null)
    {
      // The reply after the handler number holds a count, then that many achievement handler
      // numbers, then four totals, then the result code. For example, the values 2, 11, 12, 500,
      // 10, 300, 6 and a result code give two achievements built from 11 and 12. The totals become
      // 500, 10, 300 and 6.
      List<HSPAchievement> achievementList = new List<HSPAchievement>();
      int count = 0;
      int totalPlayScore = 0;
      int totalAchieveCount = 0;
      int totalAchieveScore = 0;
      int totalAchievedCount = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref count);
      // A count of zero or less skips the loop, so the callback gets an empty list. The totals and
      // result code are still read next.
      for (int i = 0; i < count; i++)
      {
        int hspAchievementHandlerNum = 0;
        StringBuilder.GetIntValue(ref res, ref hspAchievementHandlerNum);
        // Each achievement object receives only a handler number from res. None of its fields are
        // parsed in this handler.
        HSPAchievement achievement =
            new HSPAchievement(hspAchievementHandlerNum);
        achievementList.Add(achievement);
      }
      // The totals must be read after the loop has consumed every handler number. Reading them
      // earlier would take handler numbers as totals.
      StringBuilder.GetIntValue(ref res, ref totalPlayScore);
      StringBuilder.GetIntValue(ref res, ref totalAchieveCount);
      StringBuilder.GetIntValue(ref res, ref totalAchieveScore);
      StringBuilder.GetIntValue(ref res, ref totalAchievedCount);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      // IsSuccess only selects which debug line is written. The callback runs in both cases.
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Load achievements success");
        HSPLog.Debug("Total score : " + totalPlayScore
            + ", Total count : " + totalAchieveCount
            + ", Total achieved score : " + totalAchieveScore
            + ", Total achieved count : " + totalAchievedCount);
      }
      else
      {
        // The {0:x} format writes the code in lowercase hexadecimal, so a code of 4097 appears as
        // 1001 in the log.
        HSPLog.Debug(string.Format("Failed to load achievements. Err code : {0:x}",
            hspResult.GetCode()));
      }
      // The list and totals are delivered even when the result is a failure. Receivers have to
      // check hspResult before relying on them.
      callback.OnAchievementsLoad(achievementList, totalPlayScore, totalAchieveCount,
          totalAchieveScore, totalAchievedCount, hspResult);
      // The registration is removed only after the callback returns. If the callback throws, this
      // line is not reached and the handler number stays registered.
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  public void hsp_achievement_loadAchievedInfo_onAchievedInfoLoad(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    // Follows the same lookup-then-parse steps as the achievements handler. This reply carries
    // only the achieved score, the achieved count and the result code, with no list.
    HSPAchievement.HSPLoadAchievedInfoCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPAchievement.HSPLoadAchievedInfoCB;
    if (callback != null)
    {
      int totalAchieveScore = 0;
      int totalAchievedCount = 0;
      int hspResultCode = 0;
      // The score is read before the count, matching the order in which they are passed to
      // OnAchievedInfoLoad.
      StringBuilder.GetIntValue(ref res, ref totalAchieveScore);
      StringBuilder.GetIntValue(ref res, ref totalAchievedCount);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Load achievement info success");
        HSPLog.Debug("Total achieved score : " + totalAchieveScore
            + ", Total achieved count : " + totalAchievedCount);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to load achievement info. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnAchievedInfoLoad(totalAchieveScore, totalAchievedCount, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// A report reply holds nothing after the handler number except the result code.
  /// </summary>
  public void hsp_achievement_reportAchievement_onAchievementReport(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    // The cast requires an HSPReportAchievementCB. A reply whose number maps to another callback
    // type is dropped silently.
    HSPAchievement.HSPReportAchievementCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPAchievement.HSPReportAchievementCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Report achievement success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to report achievement. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnAchievementReport(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Uses the same layout as the achievement report, a handler number followed by a result code,
  /// but looks up an HSPBip callback type.
  /// </summary>
  public void hsp_bip_reportGameMetaInfo_onGameMetaInfoReport(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPBip.HSPReportGameMetaInfoCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPBip.HSPReportGameMetaInfoCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Report game meta info success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to report game meta info. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnGameMetaInfoReport(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Parsed exactly like the game meta info report. Only the callback type and the log text differ.
  /// </summary>
  public void hsp_bip_reportInflowStep_onInflowStepReport(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPBip.HSPReportInflowStepCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPBip.HSPReportInflowStepCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Report inflow step success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to report inflow step. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnInflowStepReport(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Parsed exactly like the other two HSPBip reports: the handler number, then the result code.
  /// </summary>
  public void hsp_bip_reportConnectedInfo_onConnectedInfoReport(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPBip.HSPReportConnectedInfoCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPBip.HSPReportConnectedInfoCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Report connected info success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to report connected info. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnConnectedInfoReport(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The promotion state comes before the result code in this reply, so it has to be read first.
  /// </summary>
  public void hsp_cgp_checkPromotion_onCheckPromotion(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCGP.HSPCheckPromotionCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCGP.HSPCheckPromotionCB;
    if (callback != null)
    {
      int promotionState = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref promotionState);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Check promotion success");
        // Casting an integer to HSPPromotionState accepts any value, including one the enum does
        // not define. The log then shows the member name when it is defined and the raw number
        // otherwise.
        HSPLog.Debug("State : " + (HSPCGP.HSPPromotionState)promotionState);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to check promotion. Err code : {0:x}",
            hspResult.GetCode()));
      }
      // The same unchecked cast is handed to the callback, so a state value outside the enum
      // reaches it unchanged.
      callback.OnCheckPromotion((HSPCGP.HSPPromotionState)promotionState, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The reply carries only the result code after the handler number.
  /// </summary>
  public void hsp_cgp_sendCustomData_onSendCustomData(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCGP.HSPSendCustomDataCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCGP.HSPSendCustomDataCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Send custom data success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to send custom data. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnSendCustomData(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// This reply holds a count, then that many pairs of key and state, then the result code. For
  /// example, the values 2, 1, 0, 3, 1 give the map {1: 0, 3: 1} before the result code is read.
  /// </summary>
  public void hsp_cgp_checkPromotion_onCheckPromotionMap(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCGP.HSPCheckPromotionMapCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCGP.HSPCheckPromotionMapCB;
    if (callback != null)
    {
      int count = 0;
      Dictionary<int, int> promotionStateMap = new Dictionary<int, int>();
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref count);
      for (int i = 0; i < count; i++)
      {
        int key = 0;
        int promotionState = 0;
        StringBuilder.GetIntValue(ref res, ref key);
        StringBuilder.GetIntValue(ref res, ref promotionState);
        // Dictionary.Add throws ArgumentException on a repeated key. A duplicate key in the reply
        // therefore ends this handler before the callback runs and leaves the registration in
        // place.
        promotionStateMap.Add(key, promotionState);
      }
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Check promotion success");
        HSPLog.Debug("Promotion count : " + count);
        foreach (KeyValuePair<int, int> pair in promotionStateMap)
        {
          // The keys are cast to HSPShapeType and the values to HSPPromotionState only for the log
          // text. The map given to the callback keeps plain integers.
          HSPLog.Debug("Shape type : " + (HSPCGP.HSPShapeType)pair.Key + ", State : " + (HSPCGP.HSPPromotionState)pair.Value);
        }
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to check promotion. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnCheckPromotion(promotionStateMap, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The balance is a 64-bit value read with GetLongValue ahead of the 32-bit result code. Each
  /// read must use the reader that matches the type of the field at that position.
  /// </summary>
  public void hsp_coin_requestCoinAction_onCoinAction(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPCoinActionCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPCoinActionCB;
    if (callback != null)
    {
      long balance = 0;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref balance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Request coin action success");
        HSPLog.Debug("Total coin balance : " + balance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to request coin action. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnCoinAction(balance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Parses the same layout as the coin action handler and resolves the same HSPCoinActionCB type.
  /// Only the log text differs.
  /// </summary>
  public void hsp_coin_resetCoin_onCoinAction(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPCoinActionCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPCoinActionCB;
    if (callback != null)
    {
      long balance = 0;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref balance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Reset coin success");
        HSPLog.Debug("Total coin balance : " + balance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to reset coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnCoinAction(balance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Three 64-bit balances are read in the order free, paid, total, followed by the result code.
  /// The total is passed on as received and is not computed from the other two.
  /// </summary>
  public void hsp_coin_migrateCoin_onCoinMigration(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPMigrateCoinCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPMigrateCoinCB;
    if (callback != null)
    {
      long freeBalance = 0;
      long paidBalance = 0;
      long totalBalance = 0;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref freeBalance);
      StringBuilder.GetLongValue(ref res, ref paidBalance);
      StringBuilder.GetLongValue(ref res, ref totalBalance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Migrate coin success");
        HSPLog.Debug("Free coin bal : " + freeBalance
            + ", Paid coin bal : " + paidBalance
            + ", Total coin bal : " + totalBalance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to migrate coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnCoinMigration(freeBalance, paidBalance, totalBalance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Uses the same three-balance layout as the migration reply but resolves an
  /// HSPQueryCoinBalanceCB.
  /// </summary>
  public void hsp_coin_queryCoinBalance_onQueryCoinBalance(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPQueryCoinBalanceCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPQueryCoinBalanceCB;
    if (callback != null)
    {
      long freeBalance = 0;
      long paidBalance = 0;
      long totalBalance = 0;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref freeBalance);
      StringBuilder.GetLongValue(ref res, ref paidBalance);
      StringBuilder.GetLongValue(ref res, ref totalBalance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query coin success");
        HSPLog.Debug("Free coin bal : " + freeBalance
            + ", Paid coin bal : " + paidBalance
            + ", Total coin bal : " + totalBalance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnQueryCoinBalance(freeBalance, paidBalance, totalBalance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Parsing and callback type are identical to the balance query above. Only the log wording
  /// differs.
  /// </summary>
  public void hsp_coin_queryCachedCoinBalance_onQueryCoinBalance(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPQueryCoinBalanceCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPQueryCoinBalanceCB;
    if (callback != null)
    {
      long freeBalance = 0;
      long paidBalance = 0;
      long totalBalance = 0;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref freeBalance);
      StringBuilder.GetLongValue(ref res, ref paidBalance);
      StringBuilder.GetLongValue(ref res, ref totalBalance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query cached coin success");
        HSPLog.Debug("Free coin bal : " + freeBalance
            + ", Paid coin bal : " + paidBalance
            + ", Total coin bal : " + totalBalance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query cached coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnQueryCoinBalance(freeBalance, paidBalance, totalBalance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// This reply holds a count, then that many history handler numbers, then three 64-bit balances,
  /// then the result code.
  /// </summary>
  public void hsp_coin_queryCoinHistory_onQueryCoinHistory(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoin.HSPQueryCoinHistoryCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoin.HSPQueryCoinHistoryCB;
    if (callback != null)
    {
      List<HSPCoinHistory> coinHistoryList = new List<HSPCoinHistory>();
      int count = 0;
      long freeBalance = 0;
      long paidBalance = 0;
      long totalBalance = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref count);
      // A count of zero or less leaves the history list empty. The balances that follow are still
      // read.
      for (int i = 0; i < count; i++)
      {
        int coinHistoryHandlerNum = 0;
        StringBuilder.GetIntValue(ref res, ref coinHistoryHandlerNum);
        HSPCoinHistory coinHistory =
            new HSPCoinHistory(coinHistoryHandlerNum);
        coinHistoryList.Add(coinHistory);
      }
      // The balances can only be read once every history handler number has been consumed.
      StringBuilder.GetLongValue(ref res, ref freeBalance);
      StringBuilder.GetLongValue(ref res, ref paidBalance);
      StringBuilder.GetLongValue(ref res, ref totalBalance);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query coin history success");
        HSPLog.Debug("Coin history count : " + count
            + ", Free coin bal : " + freeBalance
            + ", Paid coin bal : " + paidBalance
            + ", Total coin bal : " + totalBalance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query coin history. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnQueryCoinHistory(coinHistoryList, freeBalance, paidBalance,
          totalBalance, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Five 64-bit values are followed by a string and then the result code. The expiry string has to
  /// be read with GetStringValue at its position, or the result code would be read from the wrong
  /// field.
  /// </summary>
  public void hsp_coin_jp_queryCoinBalance_onQueryCoinBalance(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoinJp.HSPQueryCoinBalanceCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoinJp.HSPQueryCoinBalanceCB;
    if (callback != null)
    {
      long balance1 = 0;
      long balance2 = 0;
      long balance3 = 0;
      long balance4 = 0;
      long totalBalance = 0;
      // expireDate starts as an empty string before its value is read from res.
      string expireDate = string.Empty;
      int hspResultCode = 0;
      StringBuilder.GetLongValue(ref res, ref balance1);
      StringBuilder.GetLongValue(ref res, ref balance2);
      StringBuilder.GetLongValue(ref res, ref balance3);
      StringBuilder.GetLongValue(ref res, ref balance4);
      StringBuilder.GetLongValue(ref res, ref totalBalance);
      StringBuilder.GetStringValue(ref res, ref expireDate);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query coin balance success");
        HSPLog.Debug("Charge bal[1] : " + balance1
            + ", Charge bal[2] : " + balance2
            + ", Charge bal[3] : " + balance3
            + ", Charge bal[4] : " + balance4
            + ", Total bal : " + totalBalance);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query coin balance. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.onQueryCoinBalance(balance1, balance2, balance3,
          balance4, totalBalance, expireDate, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The reply carries the handler number of a coin data object and then the result code.
  /// </summary>
  public void hsp_coin_jp_requestChargeCoin_onCoin(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoinJp.HSPCoinCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoinJp.HSPCoinCB;
    if (callback != null)
    {
      int coinDataHandlerNum = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref coinDataHandlerNum);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      // The coin data object is built before the result is checked, so the callback receives one
      // on failure as well.
      HSPCoinData coinData = new HSPCoinData(coinDataHandlerNum);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Charge coin success");
        // The amount logged here is whatever GetMinusAmt returns from the coin data object.
        HSPLog.Debug("Charge amount : " + coinData.GetMinusAmt());
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to charge coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.onCoin(coinData, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Parsed exactly like the charge reply, with a coin data handler number and then the result
  /// code, and it resolves the same HSPCoinCB type.
  /// </summary>
  public void hsp_coin_jp_requestUseCoin_onCoin(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoinJp.HSPCoinCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoinJp.HSPCoinCB;
    if (callback != null)
    {
      int coinDataHandlerNum = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref coinDataHandlerNum);
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPCoinData coinData = new HSPCoinData(coinDataHandlerNum);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Use coin success");
        HSPLog.Debug("Use amount : " + coinData.GetMinusAmt());
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to use coin. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.onCoin(coinData, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// This reply holds a count, then that many history handler numbers, then the result code. It
  /// carries no balances.
  /// </summary>
  public void hsp_coin_jp_queryChargeCoinHistory_onQueryChargeCoinHistory(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoinJp.HSPQueryChargeCoinHistoryCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoinJp.HSPQueryChargeCoinHistoryCB;
    if (callback != null)
    {
      List<HSPChargeCoinHistory> chargeCoinHistoryList =
          new List<HSPChargeCoinHistory>();
      int count = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref count);
      for (int i = 0; i < count; i++)
      {
        int chargeCoinHistoryHandlerNum = 0;
        StringBuilder.GetIntValue(ref res, ref chargeCoinHistoryHandlerNum);
        HSPChargeCoinHistory chargeCoinHistory =
            new HSPChargeCoinHistory(chargeCoinHistoryHandlerNum);
        chargeCoinHistoryList.Add(chargeCoinHistory);
      }
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query charged coin history success");
        HSPLog.Debug("Coin history count : " + count);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query charged coin history. Err code : {0:x}",
            hspResult.GetCode()));
      }
      // The second argument is always an empty string here. Nothing for it is read from res.
      callback.onQueryChargeCoinHistory(chargeCoinHistoryList,
          string.Empty, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  public void hsp_coin_jp_queryUseCoinHistory_onQueryUseCoinHistory(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCoinJp.HSPQueryUseCoinHistoryCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCoinJp.HSPQueryUseCoinHistoryCB;
    if (callback != null)
    {
      // Mirrors the charge history handler, but it builds HSPUseCoinHistory objects and resolves a
      // different callback type.
      List<HSPUseCoinHistory> useCoinHistoryList =
          new List<HSPUseCoinHistory>();
      int count = 0;
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref count);
      for (int i = 0; i < count; i++)
      {
        int useCoinHistoryHandlerNum = 0;
        StringBuilder.GetIntValue(ref res, ref useCoinHistoryHandlerNum);
        HSPUseCoinHistory useCoinHistory =
            new HSPUseCoinHistory(useCoinHistoryHandlerNum);
        useCoinHistoryList.Add(useCoinHistory);
      }
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Query used coin history success");
        HSPLog.Debug("Coin history count : " + count);
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to query used coin history. Err code : {0:x}",
            hspResult.GetCode()));
      }
      // As in the charge history handler, the second argument is fixed to an empty string rather
      // than parsed.
      callback.onQueryUseCoinHistory(useCoinHistoryList,
          string.Empty, hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// Login is the only handler in this group where a field follows the result code. hasInputId is
  /// read after it with GetBoolValue, so the two reads cannot be swapped.
  /// </summary>
  public void hsp_core_login_onLogin(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCore.HSPLoginCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCore.HSPLoginCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      bool hasInputId = false;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      StringBuilder.GetBoolValue(ref res, ref hasInputId);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Login success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to login. Err code : {0:x}",
            hspResult.GetCode()));
      }
      // The flag is passed alongside the result whether or not login succeeded.
      callback.OnLogin(hspResult, hasInputId);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The logout reply carries only the result code after the handler number.
  /// </summary>
  public void hsp_core_logout_onLogout(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCore.HSPLogoutCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCore.HSPLogoutCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Logout success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to logout. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnLogout(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The suspend reply has the same two-field layout: the handler number, then the result code.
  /// </summary>
  public void hsp_core_suspend_onSuspend(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCore.HSPSuspendCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCore.HSPSuspendCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Suspend success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to suspend. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnSuspend(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }

  /// <summary>
  /// The account reset reply is parsed like logout and suspend. After delivery the handler number
  /// is unregistered, just as in every other handler in this group.
  /// </summary>
  public void hsp_core_resetAccount_onAccountReset(string res)
  {
    int handlerNum = -1;
    StringBuilder.GetIntValue(ref res, ref handlerNum);
    HSPCore.HSPResetAccountCB callback =
        HSPCallbackHandler.GetCallback(handlerNum) as HSPCore.HSPResetAccountCB;
    if (callback != null)
    {
      int hspResultCode = 0;
      StringBuilder.GetIntValue(ref res, ref hspResultCode);
      HSPResult hspResult = new HSPResult(hspResultCode);
      if (hspResult.IsSuccess())
      {
        HSPLog.Debug("Reset account success");
      }
      else
      {
        HSPLog.Debug(string.Format("Failed to reset account. Err code : {0:x}",
            hspResult.GetCode()));
      }
      callback.OnAccountReset(hspResult);
      HSPCallbackHandler.UnregisterCallback(handlerNum);
    }
  }
}
