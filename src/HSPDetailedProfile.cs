using System;
using System.Collections.Generic;
using EVDANO.Hsp;


/// <summary>
/// The class which contains member information  but is more detailed than HSPProfile.
/// </summary>
public class HSPDetailedProfile : IDisposable {
    /// <summary>
    /// Handle of a native object; every call below passes it, and Dispose releases it.
    /// </summary>
    private int detailedProfileNum;


    /// <summary>
    /// Wraps an existing native handle and takes over releasing it through Dispose.
    /// </summary>
    public HSPDetailedProfile(int detailedProfileNum) {
        this.detailedProfileNum = detailedProfileNum;
    }


    /// <summary>
    /// API for releasing native HSPDetailedProfile object.
    /// If you've got a HSPDetailedProfile object and don't need it anymore,
    /// you have to call this API or you'll leak memory.
    /// </summary>
    public void Dispose() {
        // Releases the native object; the handle is kept afterwards, so any later call on this
        // instance uses a released handle.
        HSPUnityPluginController.hsp_global_releaseObject(this.detailedProfileNum);
    }


    /// <summary>
    /// Returns a System.String that represents the HSPDetailedProfile instance.
    /// </summary>
    /// <returns>A System.String that represents the HSPDetailedProfile instance.</returns>
    public override string ToString() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_toString(this.detailedProfileNum));
    }


    /// <summary>
    /// Returns a flag whether this user is an admin or not.
    /// </summary>
    /// <returns><c>true</c>, if this user is admin, <c>false</c> otherwise.</returns>
    public bool IsAdmin() {
        return HSPUnityPluginController.hsp_detailedProfile_isAdmin(this.detailedProfileNum);
    }


    /// <summary>
    /// Gets the relation type between this user and current user.
    /// </summary>
    /// <returns>The relation type from me.</returns>
    public HSPRelationType GetRelationTypeFromMe() {
        // The native integer is cast to HSPRelationType without a range check.
        return (HSPRelationType)HSPUnityPluginController.hsp_detailedProfile_getRelationTypeFromMe(this.detailedProfileNum);
    }


    /// <summary>
    /// Gets the relation type between the current user and this user.
    /// </summary>
    /// <returns>The relation type to me.</returns>
    public HSPRelationType GetRelationTypeToMe() {
        return (HSPRelationType)HSPUnityPluginController.hsp_detailedProfile_getRelationTypeToMe(this.detailedProfileNum);
    }


    /// <summary>
    /// Is the nickname of the user changed?
    /// </summary>
    /// <returns><c>true</c>, if changed was nicknamed, <c>false</c> otherwise.</returns>
    public bool IsNicknameChanged() {
        return HSPUnityPluginController.hsp_detailedProfile_isNicknameChanged(this.detailedProfileNum);
    }


    /// <summary>
    /// Get the user age. Refer to IsAgeExposed() function.
    /// </summary>
    /// <returns>The user age.</returns>
    public int GetAge() {
        return HSPUnityPluginController.hsp_detailedProfile_getAge(this.detailedProfileNum);
    }


    /// <summary>
    /// Gets the user gender.
    /// </summary>
    /// <returns>User gender. Refer to HSPGender values.</returns>
    public HSPGender GetGender() {
        // Cast without a range check; values must follow the order of HSPGender.
        return (HSPGender)HSPUnityPluginController.hsp_detailedProfile_getGender(this.detailedProfileNum);
    }


    /// <summary>
    /// Get the user's greetings.
    /// </summary>
    /// <returns>Greetings of the user.</returns>
    public string GetTodayWords() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_getTodayWords(this.detailedProfileNum));
    }


    /// <summary>
    /// Whether or not the user's age is exposed.
    /// </summary>
    /// <returns><c>true</c>, if age is exposed, <c>false</c> otherwise.</returns>
    public bool IsAgeExposed() {
        return HSPUnityPluginController.hsp_detailedProfile_isAgeExposed(this.detailedProfileNum);
    }


    /// <summary>
    /// Whether or not the user's gender is exposed.
    /// </summary>
    /// <returns><c>true</c>, if gender is exposed, <c>false</c> otherwise.</returns>
    public bool IsGenderExposed() {
        return HSPUnityPluginController.hsp_detailedProfile_isGenderExposed(this.detailedProfileNum);
    }


    /// <summary>
    /// Gets the count of punishment.
    /// In current version, it can be identified if the user's todayworld or profile image has violated Hangame Terms and Conditions.
    /// </summary>
    /// <returns><c>0</c>, if there's no punishment, a positive integer otherwise.</returns>
    /// <param name="type">Type of punishment. This can be todayworld or profileimage. Refer to HSPPuinshmentType values.</param>
    public int GetPunishmentCount(HSPPunishmentType type) {
        // The punishment type travels as its position number in HSPPunishmentType.
        return HSPUnityPluginController.hsp_detailedProfile_getPunishmentCount(this.detailedProfileNum, (int)type);
    }


    /// <summary>
    /// Gets the punishment end date of the user.
    /// </summary>
    /// <returns>The punishment end date.</returns>
    /// <param name="type">Type of punishment. This can be todayworld or profileimage. Refer to HSPPuinshmentType values.</param>
    public DateTime GetPunishmentEndDate(HSPPunishmentType type) {
        // The native string must be exactly in the form yyyyMMddHHmmss, for example
        // "20240131235959"; anything else, including an empty string, makes ParseExact throw a
        // FormatException.
        string endDateText = Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_getPunishmentEndDate(this.detailedProfileNum, (int)type));
        // This default value is always replaced on the next line.
        DateTime endDate = new DateTime();
        // The invariant culture reads the year in the Gregorian calendar whatever the device's culture.
        endDate = DateTime.ParseExact(endDateText, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
        return endDate;
    }


    /// <summary>
    /// Whether or not user's idp id is exposed.
    /// </summary>
    /// <returns><c>true</c>, if idp ID is exposed, <c>false</c> otherwise.</returns>
    /// <param name="code">Code of authentication request the user. Refer to  HSPIDPCode aloues.</param>
    public bool IsIdpIDExposed(HSPIDPCode code) {
        // The code travels as its position number in HSPIDPCode.
        return HSPUnityPluginController.hsp_detailedProfile_isIdpIDExposed(this.detailedProfileNum, (int)code);
    }


    /// <summary>
    /// Gets the user's idp id.
    /// Idp is a third party service provider for authentication. Nowadays, Twitter, Facebook and me2day are supported as a idp.
    /// </summary>
    /// <returns>ID of the user.</returns>
    /// <param name="code">Code of authentication request the user. Refer to HSPIDPCode values.</param>
    public string GetIdpID(HSPIDPCode code) {
        return Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_getIdpID(this.detailedProfileNum, (int)code));
    }


    /// <summary>
    /// Gets the played game number list of the user.
    /// </summary>
    /// <returns> A list of played game numbers.</returns>
    public List<int> GetPlayedGameNoList() {
        List<int> playedGameNoList = new List<int>();
        // The native string holds a count followed by that many integers, read in order by
        // GetIntValue.
        string nativePlayedGameNoList = Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_getPlayedGameNoList(this.detailedProfileNum));
        int nativePlayedGameNoListLen = 0;
        // GetIntValue consumes from the string passed by ref, so the count must be read first; the
        // loop then reads exactly that many numbers.
        Util.StringBuilder.GetIntValue(ref nativePlayedGameNoList, ref nativePlayedGameNoListLen);
        // A count of zero or less returns an empty list.
        for (int i = 0; i < nativePlayedGameNoListLen; i++) {
            int gameNo = 0;
            Util.StringBuilder.GetIntValue(ref nativePlayedGameNoList, ref gameNo);
            playedGameNoList.Add(gameNo);
        }
        return playedGameNoList;
    }


    /// <summary>
    /// Gets the game user data which is saved with SubmitGameUserData().
    /// Note : refer to HSPStorage.SubmitGameUserData()
    /// </summary>
    /// <returns> A game user data save with SubmitGameUserData.</returns>
    public string GetGameUserData() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_detailedProfile_getGameUserData(this.detailedProfileNum));
    }


    /// <summary>
    /// Gender of the user.
    /// </summary>
    public enum HSPGender {
        /// <summary>
        /// Values 0 to 2 in this order must match the native gender integers.
        /// </summary>
        HSP_GENDER_UNKNOWN,   /// Non-identified gender of the user.
        HSP_GENDER_MALE,   /// The user is a male.
        HSP_GENDER_FEMALE  /// The user is a female.
    };
        

    /// <summary>
    /// idp code of the user.
    /// </summary>
    public enum HSPIDPCode {
        /// <summary>
        /// Values 0 to 2 in this order are sent to the native side; keep the order.
        /// </summary>
        HSP_IDP_ME2DAY,  /// Me2day.
        HSP_IDP_TWITTER,  /// Twitter.
        HSP_IDP_FACEBOOK   /// Facebook.
    };


    /// <summary>
    /// Punishment type of the user.
    /// </summary>
    public enum HSPPunishmentType {
        /// <summary>
        /// Values 0 and 1 in this order are sent to the native side; keep the order.
        /// </summary>
        HSP_PUNISHTYPE_TODAYWORDS,   /// Todaywords.
        HSP_PUNISHTYPE_PROFILEIMAGE  /// Profile image.
    };


    /// <summary>
    /// Relation type between the user and current user..
    /// </summary>
    public enum HSPRelationType {
        /// <summary>
        /// Values 0 to 2 in this order must match the native relation integers.
        /// </summary>
        HSP_RELATIONTYPE_NONE,   /// The user has no relation with the current user.
        HSP_RELATIONTYPE_FOLLOW,  /// The user has been requested friend with the current user..
        HSP_RELATIONTYPE_BLOCK  /// The user has been requested block with the current user.
    };
}
