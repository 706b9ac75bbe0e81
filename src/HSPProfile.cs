/*
 * Wraps a native profile handle and reads its fields through HSPUnityPluginController, converting
 * strings with Util.GetSystemString. Dispose releases the native object through
 * hsp_global_releaseObject, the same call HSPRanking uses. The static methods take member numbers
 * instead of a handle, copy the list into a long[] for the native call and hand results to a
 * callback registered with HSPCallbackHandler.
 */
using EVDANO.Hsp;
using System;
using System.Collections.Generic;

public class HSPProfile : System.IDisposable
{
    /// <summary>
    /// Handle number of the native object; every instance getter passes it to the native layer.
    /// </summary>
    protected int profileNum;

    public HSPProfile(int profileNum)
    {
        this.profileNum = profileNum;
    }

    public void Dispose()
    {
        // Releases the native object behind profileNum through the shared release call.
        HSPUnityPluginController.hsp_global_releaseObject(profileNum);
    }

    public override string ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_profile_toString(profileNum));
    }

    public long GetMemberNo()
    {
        return HSPUnityPluginController.hsp_profile_getMemberNo(profileNum);
    }

    public string GetNickname()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_profile_getNickname(profileNum));
    }

    public bool IsValid()
    {
        return HSPUnityPluginController.hsp_profile_isValid(profileNum);
    }

    public bool IsOnlineExposed()
    {
        return HSPUnityPluginController.hsp_profile_isOnlineExposed(profileNum);
    }

    public DateTime GetLastLoginDate()
    {
        // The native string must match yyyyMMddHHmmss exactly, fourteen digits from year to
        // second; DateTime.ParseExact throws for any other shape or for null.
        String lastLoginDate = Util.GetSystemString(HSPUnityPluginController.hsp_profile_getLastLoginDate(profileNum));

        DateTime convertedDate = new DateTime();
        convertedDate = DateTime.ParseExact(lastLoginDate, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

        return convertedDate;
    }

    public int GetRecentPlayedGameNo()
    {
        return HSPUnityPluginController.hsp_profile_getRecentPlayedGameNo(profileNum);
    }

    public HSPDetailedProfile GetDetailedProfile()
    {
        // A negative number from the native call means no detailed profile, and the method returns
        // null; any other value becomes the handle of a new HSPDetailedProfile.
        int instanceNum = HSPUnityPluginController.hsp_profile_getDetailedProfile(this.profileNum);

        if (instanceNum < 0)
        {
            return null;
        }

        return new HSPDetailedProfile(instanceNum);
    }

    public string GetProfileImageURL(bool isThumbnail)
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_profile_getProfileImageURL(this.profileNum, isThumbnail));
    }

    public static string GetProfileImageURL(long memberNo, bool isThumbnail)
    {
        // Static form looks up by member number instead of a loaded handle, via the separate
        // native entry hsp_profile_getProfileImageURL2.
        return Util.GetSystemString(HSPUnityPluginController.hsp_profile_getProfileImageURL2(memberNo, isThumbnail));
    }

    public interface HSPRequestProileImageUrlsCB
    {
        void OnProfileImageUrlsReceive(List<string> imageUrls, HSPResult result);
    }

    public static void RequestProfileImageUrls(List<long> memberNos, bool isThumbnail, HSPProfile.HSPRequestProileImageUrlsCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Request profile img URL");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Copies the member numbers into a long[] of the same length, in list order, since the
        // native call takes an array.
        long[] memberNoArray = new long[memberNos.Count];
        int count = 0;
        foreach (long memberNo in memberNos)
        {
            memberNoArray[count] = memberNo;
            count++;
        }

        HSPUnityPluginController.hsp_profile_requestProfileImageUrls(memberNoArray, isThumbnail, instanceNum);
    }

    public interface HSPLoadDetailedProfileCB
    {
        void OnDetailedProfileLoad(HSPDetailedProfile detailedProfile, HSPResult result);
    }

    public void LoadDetailedProfile(HSPProfile.HSPLoadDetailedProfileCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Load detail profile");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Uses this profile's handle, unlike the static loaders, so it needs an already obtained
        // profile object.
        HSPUnityPluginController.hsp_profile_loadDetailedProfile(this.profileNum, instanceNum);
    }

    public interface HSPLoadProfilesCB
    {
        void OnProfilesLoad(List<HSPProfile> profiles, HSPResult result);
    }

    public static void LoadProfiles(List<long> memberNos, HSPProfile.HSPLoadProfilesCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Load profiles");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        long[] memberNoArray = new long[memberNos.Count];
        int count = 0;
        foreach (long memberNo in memberNos)
        {
            memberNoArray[count] = memberNo;
            count++;
        }

        HSPUnityPluginController.hsp_profile_loadProfiles(memberNoArray, instanceNum);
    }

    public interface HSPQueryCurrentGameNosCB
    {
        void OnCurrentGameNosReceive(Dictionary<long, int> gameNoMap, HSPResult result);
    }
    public static void QueryCurrentGameNos(List<long> memberNos, HSPProfile.HSPQueryCurrentGameNosCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Query current game nos");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        long[] memberNoArray = new long[memberNos.Count];
        int count = 0;
        foreach (long memberNo in memberNos)
        {
            memberNoArray[count] = memberNo;
            count++;
        }

        // The array keeps the order of memberNos; the reply comes back as a Dictionary<long, int>
        // in OnCurrentGameNosReceive.
        HSPUnityPluginController.hsp_profile_queryCurrentGameNos(memberNoArray, instanceNum);
    }
}
