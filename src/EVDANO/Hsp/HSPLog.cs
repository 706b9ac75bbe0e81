namespace EVDANO.Hsp {

  public enum LogLevelType {
    DEBUG,
    INFO,
    ERROR
  }

  /// <summary>
  /// The plugin's log, written through Unity's Debug.Log when the level lets it through.
  /// </summary>
  public class HSPLog {

    public static string ComponentName = "HSPUnityPlugin";

    public static LogLevelType LogLevel = LogLevelType.DEBUG;

    public static void Debug(string message) {
      Debug(message, null, null);
    }

    /// <summary>
    /// The two extra arguments are accepted as callers pass them and are not used.
    /// </summary>
    public static void Debug(string message, object arg1, object arg2) {
      if (LogLevel <= LogLevelType.DEBUG) {
        UnityEngine.Debug.Log("[" + ComponentName + "] " + message);
      }
    }
  }
}
