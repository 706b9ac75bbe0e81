using System;
using System.Globalization;

namespace EVDANO.Hsp {

  /// <summary>
  /// Helpers shared by the API classes and the controller.
  /// </summary>
  public class Util {

    /// <summary>
    /// Turns a string that came back from the native side into a managed string; null stays null.
    /// </summary>
    public static string GetSystemString(string nativeString) {
      return nativeString == null ? null : string.Copy(nativeString);
    }

    /// <summary>
    /// Builds and reads the messages exchanged with the native side. Each field is written as its
    /// length, ':' and its text, so a string may hold any character; a null string has length -1.
    /// Get*Value takes the next field from the front of the message; a read from an exhausted or
    /// unreadable message leaves the value and the message as they were.
    /// </summary>
    public class StringBuilder {

      public static void AddIntValue(ref string message, int value) {
        AddField(ref message, value.ToString(CultureInfo.InvariantCulture));
      }

      public static void AddLongValue(ref string message, long value) {
        AddField(ref message, value.ToString(CultureInfo.InvariantCulture));
      }

      public static void AddStringValue(ref string message, string value) {
        AddField(ref message, value);
      }

      public static void GetIntValue(ref string message, ref int value) {
        string text = null;
        int parsed;
        if (PeekField(message, ref text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) {
          value = parsed;
          TakeField(ref message);
        }
      }

      public static void GetLongValue(ref string message, ref long value) {
        string text = null;
        long parsed;
        if (PeekField(message, ref text) && long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) {
          value = parsed;
          TakeField(ref message);
        }
      }

      /// <summary>
      /// A bool is sent as a number (non-zero is true) or as "true"/"false".
      /// </summary>
      public static void GetBoolValue(ref string message, ref bool value) {
        string text = null;
        long number;
        bool parsed;
        if (!PeekField(message, ref text)) {
          return;
        }
        if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) {
          value = number != 0;
        } else if (bool.TryParse(text, out parsed)) {
          value = parsed;
        } else {
          return;
        }
        TakeField(ref message);
      }

      public static void GetStringValue(ref string message, ref string value) {
        string text = null;
        if (PeekField(message, ref text)) {
          value = text;
          TakeField(ref message);
        }
      }

      static void AddField(ref string message, string text) {
        message = (message ?? string.Empty)
            + (text == null ? "-1" : text.Length.ToString(CultureInfo.InvariantCulture)) + ":" + text;
      }

      static bool PeekField(string message, ref string text) {
        int end = 0;
        return ReadField(message, ref text, ref end);
      }

      static void TakeField(ref string message) {
        string text = null;
        int end = 0;
        ReadField(message, ref text, ref end);
        message = message.Substring(end);
      }

      static bool ReadField(string message, ref string text, ref int end) {
        if (string.IsNullOrEmpty(message)) {
          return false;
        }
        int colon = message.IndexOf(':');
        int length;
        if (colon < 0 || !int.TryParse(message.Substring(0, colon), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out length)
            || length < -1 || colon + 1 + Math.Max(length, 0) > message.Length) {
          return false;
        }
        text = length < 0 ? null : message.Substring(colon + 1, length);
        end = colon + 1 + Math.Max(length, 0);
        return true;
      }
    }
  }
}
