using System;
using System.Collections.Generic;
using EVDANO.Hsp;

/// <summary>
/// Device utilities
/// </summary>
public class HSPUtil
{
    /// <summary>
    /// Answer of the age requirement dialog
    /// </summary>
    public enum HSPAgeRequirement
    {
        UNDER_AGE,
        MEET_AGE
    }

    /// <summary>
    /// How the Joga web view was closed
    /// </summary>
    public enum HSPJogaResult
    {
        CLOSED,
        FAILED
    }

    public interface HSPCheckCheatingCB
    {
        void OnCheatingCheck(bool hasCheating, HSPResult result);
    }

    public interface HSPCheckCrackedDeviceCB
    {
        void OnCrackedDeviceCheck(bool isCrackedDevice, HSPResult result);
    }

    public interface HSPAlertViewWithAgeRequirementCB
    {
        void OnCheckResult(HSPAgeRequirement ageRequirement);
    }

    public interface HSPJogaWebViewCB
    {
        void onResult(HSPJogaResult jogaResult);
    }

    public interface HSPAlertViewWithToastTermsCB
    {
        void onCheckResult(bool isAgree);
    }

    public interface HSPAddressBookInfoCB
    {
        void onReceive(List<HSPAddressBookPersonalInfo> infos, HSPResult result);
    }

    /// <summary>
    /// The HSP SDK's version
    /// </summary>
    public static string GetHSPVersion()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_util_getHSPVersion());
    }

    /// <summary>
    /// Checks whether the device is cracked; the answer comes through the callback
    /// </summary>
    public static void CheckCrackedDevice(HSPCheckCrackedDeviceCB callback)
    {
        HSPLog.Debug("Check cracked device");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_checkCrackedDevice(callbackNum);
    }

    /// <summary>
    /// Checks whether a cheating tool runs on the device; the answer comes through the callback
    /// </summary>
    public static void CheckCheating(HSPCheckCheatingCB callback)
    {
        HSPLog.Debug("Check cheating");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_checkCheating(callbackNum);
    }

    /// <summary>
    /// The device's unique id
    /// </summary>
    public static string GetUniqueDeviceID()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_util_getUniqueDeviceID());
    }

    /// <summary>
    /// The device's country code
    /// </summary>
    public static string GetCountryCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_util_getCountryCode());
    }

    /// <summary>
    /// The name of the device's carrier
    /// </summary>
    public static string GetCarrierName()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_util_getCarrierName());
    }

    /// <summary>
    /// The code of the device's carrier
    /// </summary>
    public static string GetCarrierCode()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_util_getCarrierCode());
    }

    /// <summary>
    /// Shows the age requirement dialog; the user's answer comes through the callback
    /// </summary>
    public static void AlertViewWithAgeRequirement(HSPAlertViewWithAgeRequirementCB callback)
    {
        HSPLog.Debug("Alert view with age requirement");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_alertViewWithAgeRequirement(callbackNum);
    }

    /// <summary>
    /// Shows the Joga web view; how it was closed comes through the callback
    /// </summary>
    public static void JogaWebView(HSPJogaWebViewCB callback)
    {
        HSPLog.Debug("Joga web view");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_jogaWebView(callbackNum);
    }

    /// <summary>
    /// Shows the terms dialog; whether the user agrees comes through the callback
    /// </summary>
    public static void AlertViewWithToastTerms(HSPAlertViewWithToastTermsCB callback)
    {
        HSPLog.Debug("Alert view with toast terms");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_alertViewWithToastTerms(callbackNum);
    }

    /// <summary>
    /// Reads the device's address book; the entries come through the callback
    /// </summary>
    public static void QueryAddressBookInfos(HSPAddressBookInfoCB callback)
    {
        HSPLog.Debug("Query address book infos");
        int callbackNum = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_util_queryAddressBookInfos(callbackNum);
    }
}
