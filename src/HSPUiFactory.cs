/*
 * Maps an action name to an HSPUiUri, returning null when the native lookup gives -1.
 */
using UnityEngine;
using AOT;

public class HSPUiFactory {

  public static HSPUiUri GetUiUri(string action) {
    int uiUriNum = HSPUnityPluginController.hsp_uiFactory_getUiUri(action);
    if(uiUriNum == -1) {
      return null;
    }
    return new HSPUiUri(uiUriNum);
  }
}
