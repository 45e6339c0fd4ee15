/// <summary>
/// Three preparation kinds: Class (0), Race (1) and Prep (2).
/// </summary>
public enum PrepType { Class, Race, Prep }
