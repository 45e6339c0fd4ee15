/// <summary>
/// Side an image sits on: left (0) or right (1).
/// </summary>
public enum ImageAlign {
    left,
    right
}
