using System;
using UnityEngine;

namespace EVDANO.Hsp {

  /// <summary>
  /// HSPUnityPluginのクラス
  /// </summary>
  public class HSPUnityPlugin {

    /// <summary>
    /// UnityPluginが所属するUnityのGameObject名を指定します。
    /// UnityのGameObjectを事前に設定しておく必要があります。
    /// </summary>
    public static string ObjectName {
      // Static with no default, so it stays null until the game assigns it; assign it before any
      // call that needs the GameObject name.
      get;
      set;
    }

    /// <summary>
    /// UnityPluginのバージョンを取得します
    /// </summary>
    public static string Version {
      get {
        // Fixed string reported for this plugin; it is separate from GameVersion, which describes
        // the game itself.
        return "2.30.0";
      }
    }

    /// <summary>
    /// SNSアプリ通し番号
    /// HSPコントロールセンターで発行される「SNSアプリ通し番号」を入力してください
    /// </summary>
    public static int GameNo {
      // Defaults to 0 until set; the number issued by the control center must be assigned before
      // use.
      get;
      set;
    }

    /// <summary>
    /// SNSアプリ文字表記
    /// HSPコントロールセンターで発行される「SNSアプリ文字表記」を入力してください
    /// </summary>
    public static string GameId {
      get;
      set;
    }

    /// <summary>
    /// アプリのバージョン
    /// HSPコントロールセンター上で登録したアプリのバージョンと同じバージョン
    /// </summary>
    public static string GameVersion {
      // Must match the version registered in the control center for the same app.
      get;
      set;
    }

    /// <summary>
    /// 起動時接続先
    /// iOSのみ対応
    /// </summary>
    public static HSPLaunchingZoneType LaunchingZone {
      // Only iOS uses this value; other platforms ignore it.
      get; set;
    }

    /// <summary>
    /// ログのレベルの指定
    /// </summary>
    public static HSPLogLevelType LogLevel {
      get; set;
    }

    /// <summary>
    /// SDK側でバージョンアプ画面の表示を許可するかどうか（Androidのみ対応）
    /// </summary>
    public static bool UseUiForVersionCheck {
      // This and the two flags below default to false, so the SDK screens stay off unless the game
      // enables them.
      get;
      set;
    }

    /// <summary>
    /// SDK側でウェルカムメッセージ画面の表示を許可するかどうか（Androidのみ対応）
    /// </summary>
    public static bool UseUiForWelcomeMessage {
      get; set;
    }

    /// <summary>
    /// SDK側でメンテナンス画面の表示を許可するかどうか（Androidのみ対応）
    /// </summary>
    public static bool UseUiForMaintenance {
      get; set;
    }
  }
}
