/*
 * Wraps a native "my profile" handle number and exposes reads and updates of the signed-in user's
 * profile through HSPUnityPluginController. Getters call the native layer synchronously and
 * convert returned strings with Util.GetSystemString. Every update or request method follows one
 * sequence: log, register the callback with HSPCallbackHandler to get an instance number, then
 * pass the handle and that number to a native call that returns nothing to C#. Change listeners go
 * into a static set on HSPEventListener, and LoadMyProfile is the static way to obtain an
 * HSPMyProfile asynchronously.
 */
using EVDANO.Hsp;
using UnityEngine;

public class HSPMyProfile : HSPProfile
{
    /// <summary>
    /// Handle number of the native profile object; the same value is handed to the base class, so
    /// base getters and these methods address one native object.
    /// </summary>
    private int myProfileNum;

    /// <summary>
    /// The base constructor stores the number as profileNum and this one keeps a private copy, so
    /// Dispose from the base releases the same handle these methods use.
    /// </summary>
    public HSPMyProfile(int myProfileNum) : base(myProfileNum)
    {
        this.myProfileNum = myProfileNum;
    }

    public override string ToString()
    {
        // Replaces the base text form with the native my-profile variant; base.ToString is not
        // called, so hsp_profile_toString is not reached this way.
        return Util.GetSystemString(HSPUnityPluginController.hsp_myProfile_toString(myProfileNum));
    }

    public string GetDrametorID()
    {
        // Returns the ID string the native getter gives for this handle, converted by
        // Util.GetSystemString.
        return Util.GetSystemString(HSPUnityPluginController.hsp_myProfile_getHangameID(myProfileNum));
    }

    public bool UseAddressBook()
    {
        // Read synchronously from the native object with no callback, unlike
        // ConfirmToUseAddressbook, which changes the flag and reports through OnConfirm.
        return HSPUnityPluginController.hsp_myProfile_useAddressBook(myProfileNum);
    }

    public string GetPhoneNo()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_myProfile_getPhoneNo(myProfileNum));
    }

    /// <summary>
    /// One notification per changed property, plus OnMyProfileAllPropertiesChange for a change to
    /// everything at once. Handlers such as OnMyProfileImageChange and OnMyProfileIdpIDChange carry
    /// no value, so a handler that needs the new state must read it from a profile.
    /// </summary>
    public interface HSPChangeMyProfileListener
    {
        void OnMyProfileAllPropertiesChange();
        void OnMyProfileNicknameChange(string nickname);
        void OnMyProfileTodayWordsChange(string todayWords);
        void OnMyProfileImageChange();
        void OnMyProfilePhoneNoChange(string phoneNo);
        /// <summary>
        /// Reports the change as an age, not as the year, month and day that ReportBirthDate sends.
        /// </summary>
        void OnMyProfileBirthDateChange(int age);
        void OnMyProfileGenderChange(HSPDetailedProfile.HSPGender gender);
        void OnMyProfileIdpIDChange();
        void OnMyProfileGameUserDataChange(string gameUserData);
        void OnMyProfileExposeOnlineChange(bool expose);
        void OnMyProfileExposeAgeChange(bool expose);
        void OnMyProfileExposeGenderChange(bool expose);
        void OnMyProfileExposeIdpIDChange();
        void OnMyProfileUseAddressBookChange(bool use);
    }

    public static void AddMyProfileChangeListener(HSPMyProfile.HSPChangeMyProfileListener listener)
    {
        // The set is static on HSPEventListener, so registration does not depend on any
        // HSPMyProfile instance and can happen before a profile is loaded.
        HSPEventListener.sChangeMyProfileListenerSet.Add(listener);
    }

    public interface HSPLoadMyProfileCB
    {
        void OnMyProfileLoad(HSPMyProfile myProfile, HSPResult result);
    }

    public static void LoadMyProfile(HSPMyProfile.HSPLoadMyProfileCB callback)
    {
        HSPLog.Debug("Load my profile");

        // Register first because the instance number it returns is what the native call receives
        // to tie its reply to this callback.
        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // Static: no handle exists yet, so the native call receives only the instance number; the
        // loaded profile is the HSPMyProfile argument of OnMyProfileLoad.
        HSPUnityPluginController.hsp_myProfile_loadMyProfile(instanceNum);
    }

    public interface HSPReportNicknameCB
    {
        void OnReport(HSPResult result);
    }

    public void ReportNickname(string nickname, HSPMyProfile.HSPReportNicknameCB callback)
    {
        HSPLog.Debug("Report nickname");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // Sends the handle, the new nickname and the callback number together; the HSPResult in
        // OnReport is the only outcome visible from C#, since the native call returns nothing.
        HSPUnityPluginController.hsp_myProfile_reportNickname(this.myProfileNum, nickname, instanceNum);
    }

    public interface HSPReportTodayWordsCB
    {
        void OnReport(HSPResult result);
    }

    public void ReportTodayWords(string todayWords, HSPMyProfile.HSPReportTodayWordsCB callback)
    {
        HSPLog.Debug("Report todaywords");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_reportTodayWords(this.myProfileNum, todayWords, instanceNum);
    }

    public interface HSPUploadProfileImageCB
    {
        void OnUpload(HSPResult result);
    }

    public void UploadProfileImage(HSPMyProfile.HSPUploadProfileImageCB callback)
    {
        HSPLog.Debug("Upload profile img");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // No image argument is passed; the native layer receives only the handle and the callback
        // number.
        HSPUnityPluginController.hsp_myProfile_uploadProfileImage(this.myProfileNum, instanceNum);
    }

    public interface HSPDeleteProfileImageCB
    {
        void OnDelete(HSPResult result);
    }

    public void DeleteProfileImage(HSPMyProfile.HSPDeleteProfileImageCB callback)
    {
        HSPLog.Debug("Delete profile img");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_deleteProfileImage(this.myProfileNum, instanceNum);
    }

    public interface HSPRequestCertificationNoCB
    {
        void OnReport(HSPResult result);
    }

    public void RequestCertificationNo(string phoneNo, HSPMyProfile.HSPRequestCertificationNoCB callback)
    {
        HSPLog.Debug("Report Cert. no");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // Single-argument form; the overload below adds an email and goes to the separate native
        // entry hsp_myProfile_requestCertificationNo2, while both report through
        // HSPRequestCertificationNoCB.
        HSPUnityPluginController.hsp_myProfile_requestCertificationNo(this.myProfileNum, phoneNo, instanceNum);
    }

    public void RequestCertificationNo(string phoneNo, string email, HSPMyProfile.HSPRequestCertificationNoCB callback)
    {
        HSPLog.Debug("Request Cert. no");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_requestCertificationNo2(this.myProfileNum, phoneNo, email, instanceNum);
    }

    public interface HSPReportPhoneNoCB
    {
        void OnReport(HSPResult result);
    }

    public void ReportPhoneNo(int certificationNo, HSPMyProfile.HSPReportPhoneNoCB callback)
    {
        HSPLog.Debug("Report phone no");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // The certification number travels as an int next to the handle; no phone number is passed
        // in this call.
        HSPUnityPluginController.hsp_myProfile_reportPhoneNo(this.myProfileNum, certificationNo, instanceNum);
    }

    public interface HSPReportBirthDateCB
    {
        void OnReport(HSPResult result);
    }

    public void ReportBirthDate(int year, int month, int day, HSPMyProfile.HSPReportBirthDateCB callback)
    {
        HSPLog.Debug("Report birth date");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // Year, month and day go to the native side as three separate ints with no range check in
        // C#, so a value such as month 13 is passed through unchanged.
        HSPUnityPluginController.hsp_myProfile_reportBirthDate(this.myProfileNum, year, month, day, instanceNum);
    }

    public interface HSPReportGenderCB
    {
        void OnReport(HSPResult result);
    }

    public void ReportGender(HSPDetailedProfile.HSPGender gender, HSPMyProfile.HSPReportGenderCB callback)
    {
        HSPLog.Debug("Report gender");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // The enum is sent by its integer value, so the native side and
        // HSPDetailedProfile.HSPGender must agree on numbering.
        HSPUnityPluginController.hsp_myProfile_reportGender(this.myProfileNum, (int)gender, instanceNum);
    }

    public interface HSPReportIdpIDCB
    {
        void OnReport(HSPResult result);
    }
    public void ReportIdpID(HSPDetailedProfile.HSPIDPCode idpCode, string id, HSPMyProfile.HSPReportIdpIDCB callback)
    {
        HSPLog.Debug("Report IDP ID");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // The IDP code is cast to int the same way as the gender in ReportGender, and the id
        // string goes with it.
        HSPUnityPluginController.hsp_myProfile_reportIdpID(this.myProfileNum, (int)idpCode, id, instanceNum);
    }

    public interface HSPReportGameUserDataCB
    {
        void OnReport(HSPResult result);
    }
    public void ReportGameUserData(string gameUserData, HSPMyProfile.HSPReportGameUserDataCB callback)
    {
        HSPLog.Debug("Report game user data");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_reportGameUserData(this.myProfileNum, gameUserData, instanceNum);
    }

    public interface HSPConfirmToExposeOnlineCB
    {
        void OnConfirm(HSPResult result);
    }

    public void ConfirmToExposeOnline(bool confirm, HSPMyProfile.HSPConfirmToExposeOnlineCB callback)
    {
        HSPLog.Debug("Confirm to expose online");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // The confirm flag is forwarded as given; the four ConfirmTo methods below differ only in
        // native entry point, and ConfirmToExposeIdpID also sends an IDP code.
        HSPUnityPluginController.hsp_myProfile_confirmToExposeOnline(this.myProfileNum, confirm, instanceNum);
    }

    public interface HSPConfirmToExposeAgeCB
    {
        void OnConfirm(HSPResult result);
    }

    public void ConfirmToExposeAge(bool confirm, HSPMyProfile.HSPConfirmToExposeAgeCB callback)
    {
        HSPLog.Debug("Confirm to expose age");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_confirmToExposeAge(this.myProfileNum, confirm, instanceNum);
    }

    public interface HSPConfirmToExposeGenderCB
    {
        void OnConfirm(HSPResult result);
    }

    public void ConfirmToExposeGender(bool confirm, HSPMyProfile.HSPConfirmToExposeGenderCB callback)
    {
        HSPLog.Debug("Confirm to expose gender");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_confirmToExposeGender(this.myProfileNum, confirm, instanceNum);
    }

    public interface HSPConfirmToExposeIdpIDCB
    {
        void OnConfirm(HSPResult result);
    }
    public void ConfirmToExposeIdpID(HSPDetailedProfile.HSPIDPCode idpCode, bool confirm, HSPMyProfile.HSPConfirmToExposeIdpIDCB callback)
    {
        HSPLog.Debug("Confirm to expose IDP ID");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        // The IDP code picks which identity the exposure flag applies to; the matching listener
        // event OnMyProfileExposeIdpIDChange carries no value.
        HSPUnityPluginController.hsp_myProfile_confirmToExposeIdpID(this.myProfileNum, (int)idpCode, confirm, instanceNum);
    }

    public interface HSPConfirmToUseAddressbookCB
    {
        void OnConfirm(HSPResult result);
    }

    public void ConfirmToUseAddressbook(bool confirm, HSPMyProfile.HSPConfirmToUseAddressbookCB callback)
    {
        HSPLog.Debug("Confirm to use addressbook");

        int instanceNum = HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_myProfile_confirmToUseAddressbook(this.myProfileNum, confirm, instanceNum);
    }
}
