/*
 * Launches SDK screens described by HSPUiUri numbers through one lazily created HSPUiLauncher
 * instance. Each call is forwarded to HSPUnityPluginController, and UI event listeners go into a
 * shared set held by HSPEventListener.
 */
using UnityEngine;
using AOT;

public class HSPUiLauncher {

  public interface HSPUiEventListener {
    void OnShow();
    void OnHide();
    void OnClose();
  }

  private static HSPUiLauncher sInstance = null;

  public static HSPUiLauncher GetInstance() {
    if( sInstance==null ) {
      sInstance = new HSPUiLauncher();
    }
    return sInstance;
  }

  /// <summary>
  /// A null uri, such as GetUiUri returns for an unknown action, gives false without a native call.
  /// </summary>
  public bool Launch(HSPUiUri uiUri) {
    if( uiUri==null ) {
      return false;
    }

    return HSPUnityPluginController.hsp_uiLauncher_launch(uiUri.uiUriNum);
  }

  public HSPUiUri GetCurrentView() {
    return new HSPUiUri( HSPUnityPluginController.hsp_uiLauncher_getCurrentView() );
  }

  public void CloseAllView() {
    HSPUnityPluginController.hsp_uiLauncher_closeAllView();
  }

  public bool IsShow() {
    return HSPUnityPluginController.hsp_uiLauncher_isShow();
  }

  public void addUiEventListener( HSPUiEventListener listener ) {
    EVDANO.Hsp.HSPEventListener.sUiEventListnerSet.Add(listener);
  }
}
