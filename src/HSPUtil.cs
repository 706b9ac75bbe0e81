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
}
