/*
 * Turns string replies from the native HSP layer into calls on game-side callbacks and listeners
 * for messaging, my-profile, payment and profile-image requests. Request handlers share one path:
 * read a callback id from the front of res, look it up in HSPCallbackHandler, read the remaining
 * fields in a fixed order, wrap ids into HSP objects, log the outcome, invoke the callback and
 * then unregister the id. Change handlers skip the registry; they read at most one new value and
 * pass it to every listener in the shared static set HSPEventListener.sChangeMyProfileListenerSet.
 * The order of the StringBuilder Get*Value calls in each method is the reply layout that method
 * expects.
 */
using UnityEngine;
using System.Collections.Generic;

using EVDANO.Hsp;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

public partial class HSPUnityPluginController : MonoBehaviour {
    /// <summary>
    /// Expects res to carry the callback id, then a message id, then a result id, read by
    /// successive StringBuilder calls on the same ref string; swapping two reads would hand the
    /// message id to HSPResult. Like every handler here it is a public void method taking one
    /// string, the shape Unity's SendMessage can target by name.
    /// </summary>
    public void hsp_message_sendTextMessage_onMessageSend(string res) {
        // Starts at -1, so if the reader leaves it unassigned the registry is asked for id -1
        // rather than 0.
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        // The as cast yields null both when the id resolves to nothing and when it resolves to a
        // callback of another type, so a reply can only reach a callback of the matching type; in
        // either case the rest of res is left unread and nothing is unregistered.
        HSPMessage.HSPSendTextMessageCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMessage.HSPSendTextMessageCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            // Both ids start at 0 and are read only after the callback is found, because the
            // callback id must be taken off the front of res first.
            int message_id = 0;
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref message_id);
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The message and result are built whether or not the send succeeded, so the callback
            // receives both on failure too and must check the result itself.
            HSPMessage message = new HSPMessage(message_id);
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Send text message success");
            } else {
                // The {0:x} format writes an integer code in lowercase hex, so a code of 4100
                // appears in the log as 1004.
                HSPLog.Debug(string.Format("Failed to send text message. Err code : {0:x}", result.GetCode()));
            }

            // The callback runs before its id is unregistered, so it is still registered while it
            // executes; if OnMessageSend throws, the unregister call below is not reached.
            callback.OnMessageSend(message, result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is the callback id followed by a single result id; unlike the text-message
    /// handler there is no message id to wrap.
    /// </summary>
    public void hsp_message_sendPacket_onPacketSend(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        // A null here (unknown id or a different callback type) skips reading the result and
        // leaves the registry untouched.
        HSPMessage.HSPSendPacketCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMessage.HSPSendPacketCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The result object is built from the raw id and handed over regardless of success, so
            // success and failure share one callback path.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Send packet success");
            } else {
                HSPLog.Debug(string.Format("Failed to send packet. Err code : {0:x}", result.GetCode()));
            }

            // Invoked before unregistering; an exception from OnPacketSend leaves the id
            // registered.
            callback.OnPacketSend(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Same two-field layout as the packet handler: callback id, then result id.
    /// </summary>
    public void hsp_message_sendPushNotification_onPushNotificationSend(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMessage.HSPSendPushNotificationCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMessage.HSPSendPushNotificationCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Failure is only logged here; it is still passed on to the callback below rather than
            // swallowed.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Send push notification success");
            } else {
                HSPLog.Debug(string.Format("Failed to send push notification. Err code : {0:x}", result.GetCode()));
            }

            // Unregistering comes after the call, so the callback is still registered while it
            // runs.
            callback.OnPushNotificationSend(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id; the callback type checked below differs from the
    /// one for sending a push notification, so replies cannot cross between the two.
    /// </summary>
    public void hsp_message_setPushNotification_onPushNotificationSet(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMessage.HSPSetPushNotificationCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMessage.HSPSetPushNotificationCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Built from the result id read just above; the callback gets it whether IsSuccess is
            // true or not.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Set push notification success");
            } else {
                HSPLog.Debug(string.Format("Failed to set push notification. Err code : {0:x}", result.GetCode()));
            }

            // If OnPushNotificationSet throws, the unregister call that follows is skipped.
            callback.OnPushNotificationSet(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id, then a profile id, then a result id, read in that order.
    /// </summary>
    public void hsp_myProfile_loadMyProfile_onMyProfileLoad(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPLoadMyProfileCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPLoadMyProfileCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int myProfile_id = 0;
            int result_id = 0;
            // The profile id must be read before the result id; the two reads are order-dependent
            // because both consume the same res.
            StringBuilder.GetIntValue(ref res, ref myProfile_id);
            StringBuilder.GetIntValue(ref res, ref result_id);

            // A profile object is created from whatever id arrived, even when the result reports
            // failure, so the callback always receives a non-null profile alongside the result.
            HSPMyProfile myProfile = new HSPMyProfile(myProfile_id);
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Load my profile success");
            } else {
                HSPLog.Debug(string.Format("Failed to load my profile. Err code : {0:x}", result.GetCode()));
            }

            // Profile and result are delivered together; the id is unregistered only after this
            // call returns.
            callback.OnMyProfileLoad(myProfile, result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id; several handlers below call a method named
    /// OnReport, but each resolves its own callback type, so a reply only reaches a callback
    /// registered for this kind of report.
    /// </summary>
    public void hsp_myProfile_reportNickname_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportNicknameCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportNicknameCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Only a result is carried back; the reported nickname itself is not echoed in the
            // reply.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report nickname success");
            } else {
                HSPLog.Debug(string.Format("Failed to report nickname. Err code : {0:x}", result.GetCode()));
            }

            // Called on success and failure alike, before the id is unregistered.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Same callback-id-then-result-id layout as the nickname report, with its own callback type.
    /// </summary>
    public void hsp_myProfile_reportTodayWords_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportTodayWordsCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportTodayWordsCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // No payload besides the result id is read for this reply.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report today words success");
            } else {
                HSPLog.Debug(string.Format("Failed to report today words. Err code : {0:x}", result.GetCode()));
            }

            // The callback runs first; unregistering is skipped if it throws.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply carries only the callback id and a result id; no image data or URL is read back.
    /// </summary>
    public void hsp_myProfile_uploadProfileImage_onUpload(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPUploadProfileImageCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPUploadProfileImageCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The outcome is logged below and then passed on unchanged.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Upload profile image success");
            } else {
                HSPLog.Debug(string.Format("Failed to upload profile image. Err code : {0:x}", result.GetCode()));
            }

            // OnUpload receives the result whether or not the upload succeeded.
            callback.OnUpload(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_deleteProfileImage_onDelete(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPDeleteProfileImageCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPDeleteProfileImageCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Created from the raw result id; the callback must call IsSuccess itself to tell
            // outcomes apart.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Delete profile image success");
            } else {
                HSPLog.Debug(string.Format("Failed to delete profile image. Err code : {0:x}", result.GetCode()));
            }

            // Unregistering follows this call, so the callback is still registered while it runs.
            callback.OnDelete(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id; the callback method is OnReport even though the
    /// request asks for a certification number.
    /// </summary>
    public void hsp_myProfile_requestCertificationNo_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPRequestCertificationNoCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPRequestCertificationNoCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // No certification number is read from res here; only the result id comes back.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Request cert no success");
            } else {
                HSPLog.Debug(string.Format("Failed to request cert no. Err code : {0:x}", result.GetCode()));
            }

            // Invoked before unregistering; an exception here leaves the id registered.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_reportPhoneNo_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportPhoneNoCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportPhoneNoCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The phone number is not echoed back; the callback learns only the outcome.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report phone no success");
            } else {
                HSPLog.Debug(string.Format("Failed to report phone no. Err code : {0:x}", result.GetCode()));
            }

            // Called regardless of the outcome logged above.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_reportBirthDate_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportBirthDateCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportBirthDateCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Only the outcome comes back; a later birth-date value reaches listeners through the
            // BirthDateChange handler rather than through this reply.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report birthdate success");
            } else {
                HSPLog.Debug(string.Format("Failed to report birthdate. Err code : {0:x}", result.GetCode()));
            }

            // The callback runs before its id is unregistered.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_reportGender_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportGenderCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportGenderCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The gender value is not read here; a changed gender reaches listeners through the
            // GenderChange handler.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report gender success");
            } else {
                HSPLog.Debug(string.Format("Failed to report gender. Err code : {0:x}", result.GetCode()));
            }

            // Delivered on success and failure alike.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_reportIdpID_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportIdpIDCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportIdpIDCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Built from the raw id; failure is logged in hex and still delivered.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report IDP ID success");
            } else {
                HSPLog.Debug(string.Format("Failed to report IDP ID. Err code : {0:x}", result.GetCode()));
            }

            // If OnReport throws, the following unregister call is skipped.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_reportGameUserData_onReport(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPReportGameUserDataCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPReportGameUserDataCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The game user data is not echoed in this reply; the GameUserDataChange handler
            // carries the new string to listeners.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Report game user data success");
            } else {
                HSPLog.Debug(string.Format("Failed to report game user data. Err code : {0:x}", result.GetCode()));
            }

            // The callback is still registered while it runs.
            callback.OnReport(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id; the confirm handlers all call OnConfirm but each
    /// resolves its own callback type.
    /// </summary>
    public void hsp_myProfile_confirmToExposeOnline_onConfirm(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPConfirmToExposeOnlineCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPConfirmToExposeOnlineCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Only the outcome is read; the new online-exposure flag arrives through the
            // ExposeOnlineChange handler.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Confirm to expose online success");
            } else {
                HSPLog.Debug(string.Format("Failed to confirm to expose online. Err code : {0:x}", result.GetCode()));
            }

            // Called before unregistering, on success and failure alike.
            callback.OnConfirm(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_confirmToExposeAge_onConfirm(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPConfirmToExposeAgeCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPConfirmToExposeAgeCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The new age-exposure flag is not read here; ExposeAgeChange delivers it to
            // listeners.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Confirm to expose age success");
            } else {
                HSPLog.Debug(string.Format("Failed to confirm to expose age. Err code : {0:x}", result.GetCode()));
            }

            // An exception from OnConfirm leaves the id registered.
            callback.OnConfirm(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_confirmToExposeGender_onConfirm(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPConfirmToExposeGenderCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPConfirmToExposeGenderCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The gender-exposure flag itself arrives through ExposeGenderChange, not this reply.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Confirm to expose gender success");
            } else {
                HSPLog.Debug(string.Format("Failed to confirm to expose gender. Err code : {0:x}", result.GetCode()));
            }

            // The callback runs first; its id is removed afterwards.
            callback.OnConfirm(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_confirmToExposeIdpID_onConfirm(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPConfirmToExposeIdpIDCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPConfirmToExposeIdpIDCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // Only the outcome is read; the related change event, ExposeIdpIDChange, carries no
            // value at all.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Confirm to expose IDP ID success");
            } else {
                HSPLog.Debug(string.Format("Failed to confirm to expose IDP ID. Err code : {0:x}", result.GetCode()));
            }

            // Delivered on success and failure alike, before unregistering.
            callback.OnConfirm(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id.
    /// </summary>
    public void hsp_myProfile_confirmToUseAddressbook_onConfirm(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPMyProfile.HSPConfirmToUseAddressbookCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPMyProfile.HSPConfirmToUseAddressbookCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The address-book flag is delivered separately through UseAddressBookChange.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Confirm to use addressbook success");
            } else {
                HSPLog.Debug(string.Format("Failed to confirm to use addressbook. Err code : {0:x}", result.GetCode()));
            }

            // Unregistering follows this call, so the callback is still registered while it runs.
            callback.OnConfirm(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Ignores res entirely and notifies each listener in the shared static set with no argument.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileAllPropertiesChange(string res) {
        // Listeners are called one after another in the set's iteration order; an exception from
        // one stops the loop, so later listeners are not notified.
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileAllPropertiesChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileBirthDateChange(string res) {
        int after_value = 0;
        // Reads a single integer as the new birth date; the same value is passed unchanged to
        // every listener.
        StringBuilder.GetIntValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileBirthDateChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeAgeChange(string res) {
        bool after_value = false;
        // A single boolean is read and broadcast; res is expected to hold nothing but this value.
        StringBuilder.GetBoolValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileExposeAgeChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeGenderChange(string res) {
        bool after_value = false;
        // Same one-boolean layout as the age-exposure event.
        StringBuilder.GetBoolValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileExposeGenderChange(after_value);
        }
    }

    /// <summary>
    /// No value is read; listeners only learn that the IdP ID exposure setting changed and must
    /// query it themselves.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeIdpIDChange(string res) {
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileExposeIdpIDChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileExposeOnlineChange(string res) {
        bool after_value = false;
        // One boolean is read and passed to every listener.
        StringBuilder.GetBoolValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileExposeOnlineChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileGameUserDataChange(string res) {
        // Starts empty rather than null; the value broadcast is whatever GetStringValue leaves in
        // it.
        string after_value = string.Empty;
        StringBuilder.GetStringValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileGameUserDataChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileGenderChange(string res) {
        int after_value = 0;
        // Read as a plain integer and cast per listener; an enum cast accepts any int, so a value
        // with no named HSPGender member still reaches listeners.
        StringBuilder.GetIntValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileGenderChange((HSPDetailedProfile.HSPGender)after_value);
        }
    }

    /// <summary>
    /// No value is read; res is ignored.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileIdpIDChange(string res) {
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileIdpIDChange();
        }
    }

    /// <summary>
    /// No value is read; listeners are only told the image changed.
    /// </summary>
    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileImageChange(string res) {
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileImageChange();
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileNicknameChange(string res) {
        // One string is read and broadcast as the new nickname.
        string after_value = string.Empty;
        StringBuilder.GetStringValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileNicknameChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfilePhoneNoChange(string res) {
        // One string is read and broadcast as the new phone number.
        string after_value = string.Empty;
        StringBuilder.GetStringValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfilePhoneNoChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileTodayWordsChange(string res) {
        // One string is read and broadcast as the new today-words text.
        string after_value = string.Empty;
        StringBuilder.GetStringValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileTodayWordsChange(after_value);
        }
    }

    public void hsp_myProfile_addMyProfileChangeListener_onMyProfileUseAddressBookChange(string res) {
        // One boolean is read and broadcast as the new address-book setting.
        bool after_value = false;
        StringBuilder.GetBoolValue(ref res, ref after_value);
        foreach (HSPMyProfile.HSPChangeMyProfileListener listener in HSPEventListener.sChangeMyProfileListenerSet) {
            listener.OnMyProfileUseAddressBookChange(after_value);
        }
    }

    /// <summary>
    /// Reply layout is callback id then result id; no purchase receipt or product id is read.
    /// </summary>
    public void hsp_payment_purchase_onPurchase(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPPayment.HSPPurchaseCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPPayment.HSPPurchaseCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            int result_id = 0;
            StringBuilder.GetIntValue(ref res, ref result_id);

            // The callback gets only this result, on success and failure alike.
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Purchase success");
            } else {
                HSPLog.Debug(string.Format("Failed to purchase. Err code : {0:x}", result.GetCode()));
            }

            // Invoked before unregistering; an exception from OnPurchase leaves the id registered.
            callback.OnPurchase(result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id, a count, that many product ids, then a result id; with count 2
    /// the reads go callback id, 2, first id, second id, result id.
    /// </summary>
    public void hsp_payment_requestProductInfos_onProductInfos(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPPayment.HSPProductInfosCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPPayment.HSPProductInfosCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            // The list is created before any reads, so the callback receives a list, possibly
            // empty, even when the request fails.
            List<HSPPaymentProductInfo> productInfos = new List<HSPPaymentProductInfo>();
            int count = 0;
            int result_id = 0;

            StringBuilder.GetIntValue(ref res, ref count);
            // A count of zero or below skips the loop, leaving the list empty, and the next
            // integer is read as the result id.
            for (int i = 0; i < count; i++) {
                int productInfo_id = 0;
                StringBuilder.GetIntValue(ref res, ref productInfo_id);

                // Each product is wrapped from its id as it is read; the list keeps the order the
                // ids arrived in.
                HSPPaymentProductInfo productInfo = new HSPPaymentProductInfo(productInfo_id);
                productInfos.Add(productInfo);
            }

            // The result id comes after all product ids, so it can only be read once the loop has
            // consumed exactly count ids.
            StringBuilder.GetIntValue(ref res, ref result_id);
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Request product infos success");
                // Logs the count read from res, which equals the list's length after the loop when
                // count is positive.
                HSPLog.Debug(string.Format("Product infos count : {0}", count));
            } else {
                HSPLog.Debug(string.Format("Failed to request product infos. Err code : {0:x}", result.GetCode()));
            }

            // The callback method here is spelled onProductInfos, lowercase, unlike the other
            // callbacks in this class.
            callback.onProductInfos(productInfos, result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id, a count, then six strings per product in the order read below;
    /// no result id is read, so the callback gets only the list.
    /// </summary>
    public void hsp_payment_requestStoreProductInfos_onProductInfos(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPPayment.HSPStoreProductInfoCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPPayment.HSPStoreProductInfoCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            // The list exists before any reads, so a zero or negative count yields an empty list
            // rather than null.
            List<StoreProductInfo> productInfos = new List<StoreProductInfo>();
            int count = 0;

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++) {
                // A fresh object per product keeps list entries from sharing fields.
                StoreProductInfo productInfo = new StoreProductInfo();

                // The six strings are read in a fixed order: identifier, price locale, price,
                // description, title, currency code; reading them in another order would put each
                // value in the wrong field.
                StringBuilder.GetStringValue(ref res, ref productInfo.mProductIdentifier);
                StringBuilder.GetStringValue(ref res, ref productInfo.mPriceLocale);
                StringBuilder.GetStringValue(ref res, ref productInfo.mPrice);
                StringBuilder.GetStringValue(ref res, ref productInfo.mlocalizedDescription);
                StringBuilder.GetStringValue(ref res, ref productInfo.mlocalizedTitle);
                StringBuilder.GetStringValue(ref res, ref productInfo.mCurrencyCode);

                productInfos.Add(productInfo);
            }

            // Logs the count read from res; there is no success or failure branch because no
            // result is read.
            HSPLog.Debug(string.Format("Apple store product count : {0}", count));
            callback.onProductInfos(productInfos);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout matches the store handler above: callback id, a count, then six strings per
    /// product; no result id is read.
    /// </summary>
    public void hsp_payment_requestGoogleIabProductInfos_onProductInfos(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPPayment.HSPGoogleProductInfoCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPPayment.HSPGoogleProductInfoCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            // Starts empty, so the callback receives an empty list when count is zero or below.
            List<GoogleProductInfo> productInfos = new List<GoogleProductInfo>();
            int count = 0;

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++) {
                // A new object per product keeps entries independent of one another.
                GoogleProductInfo productInfo = new GoogleProductInfo();

                // Fields are read in this order: product id, type, price, title, description,
                // currency code; the field order differs from the store handler above, so the two
                // loops cannot share code without care.
                StringBuilder.GetStringValue(ref res, ref productInfo.mProductId);
                StringBuilder.GetStringValue(ref res, ref productInfo.mType);
                StringBuilder.GetStringValue(ref res, ref productInfo.mPrice);
                StringBuilder.GetStringValue(ref res, ref productInfo.mTitle);
                StringBuilder.GetStringValue(ref res, ref productInfo.mDescription);
                StringBuilder.GetStringValue(ref res, ref productInfo.mCurrencyCode);

                productInfos.Add(productInfo);
            }

            // Logs the count read from res; the callback below receives the list without any
            // result object.
            HSPLog.Debug(string.Format("Google product count : {0}", count));
            callback.onProductInfos(productInfos);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }

    /// <summary>
    /// Reply layout is callback id, a count, that many URL strings, then a result id.
    /// </summary>
    public void hsp_profile_requestProfileImageUrls_onProfileImageUrlsReceive(string res) {
        int callback_id = -1;
        StringBuilder.GetIntValue(ref res, ref callback_id);

        HSPProfile.HSPRequestProileImageUrlsCB callback
            = HSPCallbackHandler.GetCallback(callback_id) as HSPProfile.HSPRequestProileImageUrlsCB;
        // We believe that this null check isn't necessary. It's just in case.
        if (callback != null) {
            // Created before reading, so the callback gets a list even on failure.
            List<string> urls = new List<string>();
            int count = 0;
            int result_id = 0;

            StringBuilder.GetIntValue(ref res, ref count);
            for (int i = 0; i < count; i++) {
                // Reset to null for each URL before the read, so one URL's value is never carried
                // over into the next entry.
                string value = null;
                StringBuilder.GetStringValue(ref res, ref value);
                urls.Add(value);
            }

            // Read only after exactly count URLs have been consumed, since it follows them in res.
            StringBuilder.GetIntValue(ref res, ref result_id);
            HSPResult result = new HSPResult(result_id);

            if (result.IsSuccess()) {
                HSPLog.Debug("Request profile img URL success");
                // Logs the count read from res rather than the list's length; the two match when
                // count is positive.
                HSPLog.Debug(string.Format("URL count : {0}", count));
            } else {
                HSPLog.Debug(string.Format("Failed to request profile img URL. Err code : {0:x}", result.GetCode()));
            }
            
            // URLs and result are delivered together before the id is unregistered; if the
            // callback throws, the id stays registered.
            callback.OnProfileImageUrlsReceive(urls, result);
            HSPCallbackHandler.UnregisterCallback(callback_id);
        }
    }
}
