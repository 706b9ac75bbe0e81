/*
 * Wraps Twitter login, logout, authentication checks, posts and friend lookups as static calls.
 * Each call logs a debug line, registers the caller's callback object with HSPCallbackHandler to
 * get an integer id, and passes its arguments plus that id to the matching
 * HSPUnityPluginController function. Nothing is returned directly, and the id is the only link the
 * native call receives back to the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AOT;

public class HSPTwitter {

  /// <summary>
  /// Each nested interface receives the result of one operation. The six feed interfaces declare
  /// the same OnFeed signature but are distinct types, so each Feed method accepts only its own.
  /// </summary>
  public interface HSPTwitterLoginCB {
    void OnLogin(HSPResult result);
  }

  public interface HSPTwitterLogoutCB {
    void OnLogout(HSPResult result);
  }

  public interface HSPTwitterVerifyAuthenticationCB {
    void OnAuthenticationVerify(HSPResult result);
  }

  public interface HSPTwitterFeedCB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterFeedImageCB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterFeedScreenShotCB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterFeedByUICB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterFeedScreenShotByUICB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterFeedImageByUICB {
    void OnFeed(HSPResult result);
  }

  public interface HSPTwitterRequestUserNameCB {
    void OnUserNameReceive(String name, HSPResult result);
  }

  public interface HSPTwitterRequestFriendListCB {
    void OnFriendListReceive(List<Int64> friendIds, HSPResult result);
  }

  public interface HSPTwitterRequestFriendInfosCB {
    void OnFriendInfosReceive(List<Int64> idArray, List<String> nameArray, List<String> imageUrlArray, HSPResult result);
  }

  /// <summary>
  /// force is passed through unchanged. The callback is registered before the native login call, so
  /// its id exists when that call is made.
  /// </summary>
  public static void Login(bool force, HSPTwitterLoginCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Login", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_login(force, callbackId);
  }

  public static void Logout(HSPTwitterLogoutCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Logout", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_logout(callbackId);
  }

  public static void VerifyAuthentication(HSPTwitterVerifyAuthenticationCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Verify authentication", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_verifyAuthentication(callbackId);
  }

  /// <summary>
  /// doAuthentication and message go to the native side as given; this method does no checks on
  /// message, null or empty.
  /// </summary>
  public static void Feed(bool doAuthentication, String message, HSPTwitterFeedCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Feed", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feed(doAuthentication, message, callbackId);
  }

  /// <summary>
  /// CaptureScreenshot only requests a capture, which Unity writes to "twitterScreenShot.png" at
  /// the end of the frame. The native call below gets no path, only the flag, message and callback
  /// id.
  /// </summary>
  public static void FeedScreenShot(bool doAuthentication, String message, HSPTwitterFeedScreenShotCB callback) {
    Application.CaptureScreenshot("twitterScreenShot.png");
    EVDANO.Hsp.HSPLog.Debug("Feed screenshot", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feedScreenShot( doAuthentication, message, callbackId);
  }

  /// <summary>
  /// Unlike FeedScreenShot, the image comes from the caller's imagePath and no capture is taken
  /// here.
  /// </summary>
  public static void FeedImage(bool doAuthentication, String message, String imagePath, HSPTwitterFeedImageCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Feed img", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feedImagePath( doAuthentication, message, imagePath, callbackId);
  }

  /// <summary>
  /// Takes the same arguments as Feed but goes to the UI variant of the native function, with its
  /// own callback type.
  /// </summary>
  public static void FeedByUI(bool doAuthentication, String message, HSPTwitterFeedByUICB callback) {
    EVDANO.Hsp.HSPLog.Debug("Feed by UI", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feedByUI(doAuthentication, message, callbackId);
  }

  public static void FeedScreenShotByUI(bool doAuthentication, String message, HSPTwitterFeedScreenShotByUICB callback) {
    Application.CaptureScreenshot("twitterScreenShot.png");
    EVDANO.Hsp.HSPLog.Debug("Feed screenshot by UI", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feedScreenShotByUI( doAuthentication, message, callbackId);
  }

  public static void FeedImageByUI(bool doAuthentication, String message, String imagePath, HSPTwitterFeedImageByUICB callback) {
    EVDANO.Hsp.HSPLog.Debug("Feed img by UI", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_feedImagePathByUI( doAuthentication, message, imagePath, callbackId);
  }

  /// <summary>
  /// idCode is a string here, while RequestFriendInfos takes Int64 ids.
  /// </summary>
  public static void RequestUserName(String idCode, HSPTwitterRequestUserNameCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Request user name", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_requestUserName( idCode, callbackId);
  }

  public static void RequestFriendList(String idCode, HSPTwitterRequestFriendListCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Request friend list", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    HSPUnityPluginController.hsp_twitter_requestFriendList( idCode, callbackId);
  }

  /// <summary>
  /// idCodes must not be null: Count is read after the callback is already registered, so a null
  /// list throws with an id registered and no native call made.
  /// </summary>
  public static void RequestFriendInfos(List<Int64> idCodes, HSPTwitterRequestFriendInfosCB callback) {
    EVDANO.Hsp.HSPLog.Debug("Request friend infos", null, null);
    int callbackId = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);
    // Copies the list into a plain array in enumeration order for the native call. For example,
    // {10, 20, 30} gives [10, 20, 30], and the index ends at 3, equal to Count.
    Int64[] idCodeArray = new Int64[idCodes.Count];
    int idCodeArrayIndex = 0;
    foreach ( Int64 idCode in idCodes ) {
      idCodeArray[idCodeArrayIndex] = idCode;
      idCodeArrayIndex++;
    }
    HSPUnityPluginController.hsp_twitter_requestFriendInfos( idCodeArray, callbackId);
  }
}
