/// <summary>
/// Two music states: Standard (0) and Elevated (1).
/// </summary>
public enum MusicState {
    Standard,
    Elevated
}
