/// <summary>
/// Launching zone that the SDK connects to at start-up
/// </summary>
public enum HSPLaunchingZoneType
{
    PLATFORMQA_KR,
    ALPHA_KR,
    ALPHA_JP,
    ALPHA_US,
    KAKAOGAME,
    REAL_KR,
    REAL_JP,
    REAL_US
}
