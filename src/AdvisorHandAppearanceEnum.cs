/// <summary>
/// Picks one of two sides: left (0) or right (1).
/// </summary>
public enum AdvisorHandAppearanceEnum {
    left,
    right
}
