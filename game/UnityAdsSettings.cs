/*
 * Holds Unity Ads configuration as an asset: per-platform game ids that start as placeholder
 * constants, a test-mode switch that is on by default, and a switch for each log level.
 */
using UnityEngine;

public class UnityAdsSettings : ScriptableObject {
    public const string defaultIosGameId = "YOUR_IOS_GAME_ID";
    public const string defaultAndroidGameId = "YOUR_ANDROID_GAME_ID";

    public string iosGameId;
    public string androidGameId;
    public bool showInfoLogs;
    public bool showDebugLogs;
    public bool enableTestMode = true;
    public bool showWarningLogs = true;
    public bool showErrorLogs = true;

    public UnityAdsSettings () {
        iosGameId = defaultIosGameId;
        androidGameId = defaultAndroidGameId;
    }
}
