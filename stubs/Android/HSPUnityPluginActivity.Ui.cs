// Stand-in for the Java side (see HSPUnityPluginActivity.cs): the SDK's screens. A UI URI is an
// action with parameters; launch shows it as the current view, closeAllView closes the views.
using System.Collections.Generic;
using System.Linq;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The URI of a screen: its action and parameters.</summary>
        class UiUri
        {
            public string Action;
            public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();
        }

        /// <summary>The number of the URI shown now; -1 while no view is shown.</summary>
        static int uiCurrentView = -1;

        /// <summary>A new URI for the action; -1 for an empty action.</summary>
        public static int hsp_uiFactory_getUiUri(string action)
        {
            return string.IsNullOrEmpty(action) ? -1 : Issue(new UiUri { Action = action });
        }

        /// <summary>The action, then the parameters as a query ("action?key=value&amp;...").</summary>
        public static string hsp_uiUri_toString(int uiUriNum)
        {
            UiUri uri = Get<UiUri>(uiUriNum);
            if (uri == null || uri.Parameters.Count == 0)
            {
                return uri?.Action;
            }
            return uri.Action + "?" + string.Join("&", uri.Parameters.Select(p => p.Key + "=" + p.Value));
        }

        public static string hsp_uiUri_getAction(int uiUriNum)
        {
            return Get<UiUri>(uiUriNum)?.Action;
        }

        public static bool hsp_uiUri_containsParameter(int uiUriNum, string key)
        {
            UiUri uri = Get<UiUri>(uiUriNum);
            return uri != null && key != null && uri.Parameters.ContainsKey(key);
        }

        public static string hsp_uiUri_getParameter(int uiUriNum, string key)
        {
            return hsp_uiUri_containsParameter(uiUriNum, key) ? Get<UiUri>(uiUriNum).Parameters[key] : null;
        }

        public static void hsp_uiUri_setParameter(int uiUriNum, string key, string val)
        {
            UiUri uri = Get<UiUri>(uiUriNum);
            if (uri != null && key != null)
            {
                uri.Parameters[key] = val;
            }
        }

        /// <summary>Shows the URI's screen as the current view; false for an unknown number.</summary>
        public static bool hsp_uiLauncher_launch(int uiUriNum)
        {
            if (Get<UiUri>(uiUriNum) == null)
            {
                return false;
            }
            uiCurrentView = uiUriNum;
            Send("hsp_uiLauncher_uiEventListener_onShow");
            return true;
        }

        public static int hsp_uiLauncher_getCurrentView()
        {
            return uiCurrentView;
        }

        /// <summary>Closes the shown view, if any: it hides, then closes.</summary>
        public static void hsp_uiLauncher_closeAllView()
        {
            if (hsp_uiLauncher_isShow())
            {
                uiCurrentView = -1;
                Send("hsp_uiLauncher_uiEventListener_onHide");
                Send("hsp_uiLauncher_uiEventListener_onClose");
            }
        }

        public static bool hsp_uiLauncher_isShow()
        {
            return uiCurrentView != -1;
        }
    }
}
