/// <summary>
/// This class provides social data such as profile photo url, Social ID, nick name of Friends.
/// </summary>
public class SocialFriendProfile : System.IDisposable 
{
    /// <summary>
    /// Integer handle for a native profile object; Dispose and every getter pass it to the plugin,
    /// and nothing changes it after construction.
    /// </summary>
    private int socialFriendProfileNum;

    public SocialFriendProfile (int socialFriendProfileNum)
    {
        this.socialFriendProfileNum = socialFriendProfileNum;
    }

    public void Dispose() 
    {
        // Releases the native object behind the handle through the global release call; the
        // getters read from that object.
        HSPUnityPluginController.hsp_global_releaseObject(socialFriendProfileNum);
    }

    public override string ToString()
    {
        // Like the getters below, this asks the native side on each call and converts the answer
        // with Util.GetSystemString; no value is stored here.
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_social_toString(socialFriendProfileNum));
    }

    public string GetSocialId()
    {
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_social_getSocialId(socialFriendProfileNum));
    }

    public string GetSocialNickname()
    {
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_social_getSocialNickname(socialFriendProfileNum));
    }

    public string GetSocialPhotoUrl()
    {
        return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_social_getSocialPhotoUrl(socialFriendProfileNum));
    }
}
