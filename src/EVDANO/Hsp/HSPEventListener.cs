/*
 * Holds, in public static fields shared across the process, the listeners registered for each kind
 * of event: before and after login, logout, account reset and account mapping, profile changes,
 * incoming messages, packets and push notifications, and UI events. Entries are added and removed
 * directly on these collections.
 */
using System.Collections.Generic;

namespace EVDANO.Hsp {

  /// <summary>
  /// The listeners that the broadcast handlers of the controller call.
  /// </summary>
  public class HSPEventListener {

    /// <summary>
    /// The after-event listeners sit in Lists, so adding one listener twice keeps both entries, and
    /// they stay in the order they were added.
    /// </summary>
    public static List<HSPCore.HSPAfterLoginListener> afterLoginListenerList = new List<HSPCore.HSPAfterLoginListener>();
    public static List<HSPCore.HSPAfterLogoutListener> afterLogoutListenerList = new List<HSPCore.HSPAfterLogoutListener>();
    public static List<HSPCore.HSPAfterResetAccountListener> afterResetAccountListenerList = new List<HSPCore.HSPAfterResetAccountListener>();
    public static List<HSPCore.HSPAfterMappingToAccountListener> afterMappingToAccountListenerList = new List<HSPCore.HSPAfterMappingToAccountListener>();

    /// <summary>
    /// The before-event listeners sit in HashSets, so a repeated add of the same listener is
    /// dropped, and enumeration order need not match add order.
    /// </summary>
    public static HashSet<HSPCore.HSPBeforeLoginListener> sReceiveBeforeLoginListenerSet = new HashSet<HSPCore.HSPBeforeLoginListener>();
    public static HashSet<HSPCore.HSPBeforeLogoutListener> sReceiveBeforeLogoutListenerSet = new HashSet<HSPCore.HSPBeforeLogoutListener>();
    public static HashSet<HSPCore.HSPBeforeResetAccountListener> sReceiveBeforeResetAccountListenerSet = new HashSet<HSPCore.HSPBeforeResetAccountListener>();
    public static HashSet<HSPCore.HSPBeforeMappingToAccountListener> sReceiveBeforeMappingToAccountListenerSet = new HashSet<HSPCore.HSPBeforeMappingToAccountListener>();

    public static HashSet<HSPMyProfile.HSPChangeMyProfileListener> sChangeMyProfileListenerSet = new HashSet<HSPMyProfile.HSPChangeMyProfileListener>();

    public static HashSet<HSPMessage.HSPReceiveMessageListener> sReceiveMessageListenerSet = new HashSet<HSPMessage.HSPReceiveMessageListener>();
    public static HashSet<HSPMessage.HSPReceivePacketListener> sReceivePacketListenerSet = new HashSet<HSPMessage.HSPReceivePacketListener>();
    public static HashSet<HSPMessage.HSPReceivePushNotificationListener> sReceivePushNotificationListenerSet = new HashSet<HSPMessage.HSPReceivePushNotificationListener>();

    public static HashSet<HSPUiLauncher.HSPUiEventListener> sUiEventListnerSet = new HashSet<HSPUiLauncher.HSPUiEventListener>();
  }
}
