/// <summary>
/// Log level of the SDK
/// </summary>
public enum HSPLogLevelType
{
    NONE,
    LOW,
    MIDDLE,
    HIGH
}
