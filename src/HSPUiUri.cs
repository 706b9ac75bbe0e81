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
}
