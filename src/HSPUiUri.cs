using System;
using EVDANO.Hsp;

/// <summary>
/// The URI of an SDK screen, made by HSPUiFactory and shown by HSPUiLauncher
/// </summary>
public class HSPUiUri : IDisposable
{
    /// <summary>
    /// Handle number that identifies this URI on the native side; HSPUiLauncher.Launch passes it.
    /// </summary>
    public int uiUriNum = 0;

    public HSPUiUri(int uiUriNum)
    {
        this.uiUriNum = uiUriNum;
    }

    /// <summary>
    /// Releases the native object behind the handle.
    /// </summary>
    public void Dispose()
    {
        HSPUnityPluginController.hsp_global_releaseObject(this.uiUriNum);
    }

    /// <summary>
    /// The URI as text: the action and its parameters
    /// </summary>
    public override String ToString()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_uiUri_toString(this.uiUriNum));
    }

    /// <summary>
    /// The action that names the screen
    /// </summary>
    public String GetAction()
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_uiUri_getAction(this.uiUriNum));
    }

    /// <summary>
    /// Whether the URI has a parameter of that key
    /// </summary>
    /// <param name="key">[IN] parameter key</param>
    public bool ContainsParameter(String key)
    {
        return HSPUnityPluginController.hsp_uiUri_containsParameter(this.uiUriNum, key);
    }

    /// <summary>
    /// The value of the parameter of that key
    /// </summary>
    /// <param name="key">[IN] parameter key</param>
    public String GetParameter(String key)
    {
        return Util.GetSystemString(HSPUnityPluginController.hsp_uiUri_getParameter(this.uiUriNum, key));
    }

    /// <summary>
    /// Sets the parameter of that key to a value
    /// </summary>
    /// <param name="key">[IN] parameter key</param>
    /// <param name="val">[IN] parameter value</param>
    public void SetParameter(String key, String val)
    {
        HSPUnityPluginController.hsp_uiUri_setParameter(this.uiUriNum, key, val);
    }
}
