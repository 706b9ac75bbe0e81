using System;
using UnityEngine;

namespace EVDANO.Hsp {
  /// <summary>
  /// Editor利用時のHSPの設定を行うクラスです
  /// </summary>
  public class HSPUnityPluginForEditor {
    /// <summary>
    /// Editor利用時に使われるドメインを設定する。
    /// </summary>
    public static String ServiceDomain {
      // Null until set; when running in the Editor, the domain has to be supplied here.
      get;
      set;
    }

    /// <summary>
    /// アプリ起動直後にウェルカムページを表示する。
    /// </summary>
    public static bool ShowWelcomeView {
      get;
      set;
    }

    /// <summary>
    /// Editor向けHSP利用時の固有値(自動的に計算される)
    /// </summary>
    public static int Handle {
      // Publicly settable, but expected to be a computed value rather than one the game picks.
      get;
      set;
    }
  }
}
