using System.Collections.Generic;
using EVDANO.Hsp;


/// <summary>
/// The class provides methods for Facebook service.
/// Methods in this class can be used for login & logout Facebook, upload an image or feed to Facebook.
/// </summary>
public class HSPFacebook {
    /// <summary>
    /// Login to Facebook service with SSO(Single Sign On).
    /// If SSO login is not possible, get public profile authority and login.
    /// </summary>
    /// <param name="force">Whether or not the login UI is forced.</param>
    /// <param name="callback">the callback.</param>
    public static void Login(bool force, HSPFacebookLoginCB callback) {
        HSPLog.Debug(string.Format("Login. Is forced? {0}", force));
        // The callback is registered before the native call, so the key exists when the native
        // side answers; every method below keeps this order.
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_login(force, key);
    }


    /// <summary>
    /// Logout the Hybrid user.
    /// </summary>
    /// <param name="callback">the callback.</param>
    public static void Logout(HSPFacebookLogoutCB callback) {
        HSPLog.Debug("Logout");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_logout(key);
    }


    /// <summary>
    /// Verify the Hybrid user's authentication.
    /// </summary>
    /// <param name="callback">the callback.</param>
    public static void VerifyAuthentication(HSPFacebookVerifyAuthenticationCB callback) {
        HSPLog.Debug("Verify authentication");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_verifyAuthentication(key);
    }


    /// <summary>
    /// Feed to the user's news feed on Facebook service. 
    /// Feed can contain various object like a message, an image, an url link.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="imageURL">URL for the image. The image in the URL will be shown in the feed.</param>
    /// <param name="name">Name for URL link which placed below the image.</param>
    /// <param name="link">URL. Linked with the name property.</param>
    /// <param name="captionLink">Caption for URL. Showed below the name property.</param>
    /// <param name="descriptionLink">Description for URL. Showed below the caption property.</param>
    /// <param name="callback">the callback.</param>
    public static void Feed(bool doAuthentication, string message, string imageURL, string name,
                            string link, string captionLink, string descriptionLink, HSPFacebookFeedCB callback) {
        // The message is written to the debug log as given.
        HSPLog.Debug(string.Format("Feed. Do auth : {0}, message : {1}", doAuthentication, message));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_feed(doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, key);
    }
        

    /// <summary>
    /// Upload an image from file to user's Facebook album.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="imagePath">Image path to upload.</param>
    /// <param name="callback">the callback.</param>
    public static void UploadImage(bool doAuthentication, string message, string imagePath, HSPFacebookUploadImageCB callback) {
        HSPLog.Debug(string.Format("Upload image. Do auth : {0}, message : {1}", doAuthentication, message));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_uploadImagePath(doAuthentication, message, imagePath, key);
    }


    /// <summary>
    /// Upload an screenshot to user's Facebook album.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="callback">the callback.</param>
    public static void UploadScreenShot(bool doAuthentication, string message, HSPFacebookUploadScreenShotCB callback) {
        HSPLog.Debug(string.Format("Upload screenshot. Do auth : {0}, message : {1}", doAuthentication, message));
        // Saved under a fixed file name that the native upload is expected to pick up.
        // CaptureScreenshot writes the file asynchronously, so it may not exist yet when the
        // native call runs.
        UnityEngine.Application.CaptureScreenshot("facebookScreenShot.png");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_uploadScreenShot(doAuthentication, message, key);
    }


    /// <summary>
    /// Feed to the user's news feed on Facebook service with Facebook UI.
    /// Feed can contain various object like a message, an image, an url link.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="imageURL">URL for the image. The image in the URL will be shown in the feed.</param>
    /// <param name="name">Name for URL link which placed below the image.</param>
    /// <param name="link">URL. Linked with the name property.</param>
    /// <param name="captionLink">Caption for URL. Showed below the name property.</param>
    /// <param name="descriptionLink">Description for URL. Showed below the caption property.</param>
    /// <param name="callback">the callback.</param>
    public static void FeedByUI(bool doAuthentication, string message, string imageURL, string name,
                            string link, string captionLink, string descriptionLink, HSPFacebookFeedByUICB callback) {
        HSPLog.Debug(string.Format("Feed. Do auth : {0}, message : {1}", doAuthentication, message));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_feedByUI(doAuthentication, message, imageURL, name, link, captionLink, descriptionLink, key);
    }


    /// <summary>
    /// Upload an screenshot to user's Facebook album with Facebook UI.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="callback">the callback.</param>
    public static void UploadScreenShotByUI(bool doAuthentication, string message, HSPFacebookUploadScreenShotByUICB callback) {
        HSPLog.Debug(string.Format("Upload screenshot. Do auth : {0}, message : {1}", doAuthentication, message));
        // Uses the same fixed file name as UploadScreenShot, so the two calls overwrite each
        // other's capture.
        UnityEngine.Application.CaptureScreenshot("facebookScreenShot.png");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_uploadScreenShotByUI(doAuthentication, message, key);
    }


    /// <summary>
    /// Upload an image from file to user's Facebook album with Facebook UI.
    /// </summary>
    /// <param name="doAuthentication">Flag for whether or not the authentication is required.</param>
    /// <param name="message">Message for feed.</param>
    /// <param name="imagePath">Image path to upload.</param>
    /// <param name="callback">the callback.</param>
    public static void UploadImageByUI(bool doAuthentication, string message, string imagePath, HSPFacebookUploadImageByUICB callback) {
        HSPLog.Debug(string.Format("Upload image. Do auth : {0}, message : {1}", doAuthentication, message));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_uploadImagePathByUI(doAuthentication, message, imagePath, key);
    }


    /// <summary>
    /// Get user's Facebook name with Facebook id string.
    /// </summary>
    /// <param name="idCode">Facebook id string.</param>
    /// <param name="callback">the callback.</param>
    public static void RequestUserName(string idCode, HSPFacebookRequestUserNameCB callback) {
        HSPLog.Debug(string.Format("Request user name. ID code : {0}", idCode));
        int key = HSPCallbackHandler.RegisterCallback(callback);
        HSPUnityPluginController.hsp_facebook_requestUserName(idCode, key);
    }


    /// <summary>
    /// Query the Hybrid's user number with Facebook IDs.
    /// </summary>
    /// <param name="fbIds">the Facebook IDs.</param>
    /// <param name="callback">the callback.</param>
    public static void QueryHSPMemberNos(List<string> fbIds, HSPFacebookQueryHSPMemberNosCB callback) {
        HSPLog.Debug("Query HSP member no");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // A null list throws here, after the callback was already registered, so that registration
        // is never used.
        string[] nativeFBIds = new string[fbIds.Count];
        int index = 0;
        // Copied into an array in list order, which is the form the native call takes; an empty
        // list sends an empty array.
        foreach (string fbId in fbIds) {
            nativeFBIds[index] = fbId;
            index++;
        }
        HSPUnityPluginController.hsp_facebook_queryHSPMemberNos(nativeFBIds, key);
    }


    /// <summary>
    /// Send AppRequest to friend which has Facebook IDs.
    /// </summary>
    /// <param name="fbIds">the Facebook IDs.</param>
    /// <param name="message">An app request message.</param>
    /// <param name="callback">the callback.</param>
    public static void SendAppRequest(List<string> fbIds, string message, HSPFacebookSendAppRequestCB callback) {
        HSPLog.Debug("Send AppRequest");
        int key = HSPCallbackHandler.RegisterCallback(callback);
        // A null list throws here, after the callback was already registered, so that registration
        // is never used.
        string[] nativeFBIds = new string[fbIds.Count];
        int index = 0;
        foreach (string fbId in fbIds) {
            nativeFBIds[index] = fbId;
            index++;
        }
        HSPUnityPluginController.hsp_facebook_sendAppRequest(nativeFBIds, message, key);
    }


    /// <summary>
    /// Get the Hybrid user's OAuth information.
    /// </summary>
    /// <returns>the OAuth information.</returns>
    public static HSPOAuth20 GetOAuthInfo() {
        int nativeOAuthNum = HSPUnityPluginController.hsp_facebook_getOAuthInfo();
        // -1 from the native side means no OAuth information, so null is returned; any other value
        // is wrapped as a handle.
        if (nativeOAuthNum == -1) {
            return null;
        }
        return new HSPOAuth20(nativeOAuthNum);
    }


    #region Callbacks
    /// <summary>
    /// Callback interface for feed by UI API.
    /// </summary>
    public interface HSPFacebookFeedByUICB {

        /// <summary>
        /// This function will be called when feed is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about feed result.</param>
        void OnFeed(HSPResult result);
    }


    /// <summary>
    /// Callback interface for feed API.
    /// </summary>
    public interface HSPFacebookFeedCB {

        /// <summary>
        /// This function will be called when feed is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about feed result.</param>
        void OnFeed(HSPResult result);
    }


    /// <summary>
    /// Callback interface for login API.
    /// </summary>
    public interface HSPFacebookLoginCB {

        /// <summary>
        /// This function will be called when login is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about login result.</param>
        void OnLogin(HSPResult result);
    }


    /// <summary>
    /// Callback interface for logout API.
    /// </summary>
    public interface HSPFacebookLogoutCB {

        /// <summary>
        /// This function will be called when logout is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about logout result.</param>
        void OnLogout(HSPResult result);
    }


    /// <summary>
    /// Callback interface for querying HSP member nos API.
    /// </summary>
    public interface HSPFacebookQueryHSPMemberNosCB {

        /// <summary>
        /// This function will be called when HSP member nos are received.
        /// </summary>
        /// <param name="fbFriendList">A list of HSPFacebookProfile objects. Each object has member number of Facebook friend.</param>
        /// <param name="result">HSPResult object. It contains information about this API result.</param>
        void OnHSPMemberNosReceive(List<HSPFacebookProfile> fbFriendList, HSPResult result);
    }


    /// <summary>
    /// Callback interface for requesting Facebook name API.
    /// </summary>
    public interface HSPFacebookRequestUserNameCB {

        /// <summary>
        /// This function will be called when Facebook name is received.
        /// </summary>
        /// <param name="name">Yser's name in Facebook.</param>
        /// <param name="result">HSPResult object. It contains information about request result.</param>
        void OnUserNameReceive(string name, HSPResult result);
    }


    /// <summary>
    /// Callback interface for send app request API.
    /// </summary>
    public interface HSPFacebookSendAppRequestCB {

        /// <summary>
        /// This function will be called when app request is sending is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about send result.</param>
        void OnAppRequestSend(HSPResult result);
    }


    /// <summary>
    /// Callback interface for uploading image by UI API.
    /// </summary>
    public interface HSPFacebookUploadImageByUICB {

        /// <summary>
        /// This function will be called when uploading image is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about uploading result.</param>
        void OnImageUpload(HSPResult result);
    }


    /// <summary>
    /// Callback interface for uploading image API.
    /// </summary>
    public interface HSPFacebookUploadImageCB {

        /// <summary>
        /// This function will be called when uploading image is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about uploading result.</param>
        void OnImageUpload(HSPResult result);
    }


    /// <summary>
    /// Callback interface for uploading screenshot by UI API.
    /// </summary>
    public interface HSPFacebookUploadScreenShotByUICB {

        /// <summary>
        /// This function will be called when uploading screenshot is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about uploading result.</param>
        void OnImageUpload(HSPResult result);
    }


    /// <summary>
    /// Callback interface for uploading screenshot API.
    /// </summary>
    public interface HSPFacebookUploadScreenShotCB {

        /// <summary>
        /// This function will be called when uploading screenshot is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about uploading result.</param>
        void OnImageUpload(HSPResult result);
    }


    /// <summary>
    /// Callback interface for verifying authentication API.
    /// </summary>
    public interface HSPFacebookVerifyAuthenticationCB {
        
        /// <summary>
        /// This function will be called when authentication verification is finished.
        /// </summary>
        /// <param name="result">HSPResult object. It contains information about verfying result.</param>
        void OnAuthenticationVerify(HSPResult result);
    }
    #endregion
}
