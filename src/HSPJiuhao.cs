/*
 * Five static entry points each log a debug line, register the callback to get an id, and pass
 * that id to a matching native jiuhao call. ShowToolBar and HideToolBar also forward toolBarPlace
 * unchanged. None of them returns a value, so any outcome has to come through HSPResultCB.
 */
using System;
using EVDANO.Hsp;

public class HSPJiuhao
{
	public interface HSPResultCB
	{
		void onHSPResultReceive(HSPResult result);
	}

	public HSPJiuhao ()
	{
	}

	/// <summary>
	/// toolBarPlace is passed through with no range check in this method.
	/// </summary>
	public static void ShowToolBar (Int32 toolBarPlace, HSPResultCB callback)
	{
		HSPLog.Debug ("Show Toolbar", null, null);
		// Registration comes first because its id is an argument of the native call.
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
		HSPUnityPluginController.hsp_jiuhao_showToolBar (toolBarPlace, methodCallId);
	}

	public static void HideToolBar (Int32 toolBarPlace, HSPResultCB callback)
	{
		HSPLog.Debug ("Hide Toolbar", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
		HSPUnityPluginController.hsp_jiuhao_hideToolBar (toolBarPlace, methodCallId);
	}

	public static void EnterPlatform (HSPResultCB callback)
	{
		HSPLog.Debug ("Enter platform", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
		HSPUnityPluginController.hsp_jiuhao_enterPlatform (methodCallId);
	}

	public static void EnterBBS (HSPResultCB callback)
	{
		HSPLog.Debug ("Enter BBS", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
		HSPUnityPluginController.hsp_jiuhao_enterBBS (methodCallId);
	}

	public static void EnterUserFeedback (HSPResultCB callback)
	{
		HSPLog.Debug ("Enter user feedback", null, null);
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback (callback);
		HSPUnityPluginController.hsp_jiuhao_enterUserFeedback (methodCallId);
	}
}
