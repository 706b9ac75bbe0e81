using System;
using EVDANO.Hsp;


/// <summary>
/// The class which contains Facebook profile information.
/// </summary>
public class HSPFacebookProfile : IDisposable {
    /// <summary>
    /// Handle of a native object, released by Dispose.
    /// </summary>
    private int facebookProfileNum;


    /// <summary>
    /// Wraps an existing native handle and takes over releasing it through Dispose.
    /// </summary>
    public HSPFacebookProfile(int facebookProfileNum) {
        this.facebookProfileNum = facebookProfileNum;
    }

    /// <summary>
    /// API for releasing native HSPFacebookProfile object.
    /// If you've got a HSPFacebookProfile object and you don't need it anymore,
    /// you have to call this API or you'll leak memory.
    /// </summary>
    public void Dispose() {
        // Releases the native object; calling other members after this uses a released handle.
        HSPUnityPluginController.hsp_global_releaseObject(this.facebookProfileNum);
    }


    /// <summary>
    /// Returns a System.String that represents the HSPFacebookProfile instance.
    /// </summary>
    /// <returns>A System.String that represents the HSPFacebookProfile instance.</returns>
    public override string ToString() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_facebookProfile_toString(this.facebookProfileNum));
    }


    /// <summary>
    /// Get the facebook id of user.
    /// </summary>
    /// <returns>The user's facebook id.</returns>
    public string GetFacebookId() {
        return Util.GetSystemString(HSPUnityPluginController.hsp_facebookProfile_getFacebookId(this.facebookProfileNum));
    }


    /// <summary>
    /// Get the member number of user.
    /// </summary>
    /// <returns>The user's member number.</returns>
    public long GetMemberNo() {
        return HSPUnityPluginController.hsp_facebookProfile_getMemberNo(this.facebookProfileNum);
    }


    /// <summary>
    /// Get whether or not this user is a friend of Hybrid user.
    /// </summary>
    /// <returns><c>true</c>, if a friend of Hybrid user, <c>false</c> otherwise.</returns>
    public bool IsMyFriend() {
        return HSPUnityPluginController.hsp_facebookProfile_isMyFriend(this.facebookProfileNum);
    }
}
