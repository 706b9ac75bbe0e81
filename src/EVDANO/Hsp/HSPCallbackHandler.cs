using System.Collections.Generic;

namespace EVDANO.Hsp {

  /// <summary>
  /// Keeps the callbacks of the requests that wait for an answer, under the handler number sent
  /// with the request.
  /// </summary>
  public class HSPCallbackHandler {

    static readonly Dictionary<int, object> callbacks = new Dictionary<int, object>();
    static int lastNum = 0;

    /// <summary>
    /// Keeps the callback and gives it a new number; never -1.
    /// </summary>
    public static int RegisterCallback(object callback) {
      lock (callbacks) {
        lastNum = lastNum == int.MaxValue ? 1 : lastNum + 1;
        callbacks[lastNum] = callback;
        return lastNum;
      }
    }

    /// <summary>
    /// The callback kept under that number, or null for an unknown or removed number.
    /// </summary>
    public static object GetCallback(int callbackNum) {
      lock (callbacks) {
        object callback;
        return callbacks.TryGetValue(callbackNum, out callback) ? callback : null;
      }
    }

    public static void UnregisterCallback(int callbackNum) {
      lock (callbacks) {
        callbacks.Remove(callbackNum);
      }
    }
  }
}
