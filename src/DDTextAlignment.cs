/// <summary>
/// Text alignment choice between left (0) and centre (1).
/// </summary>
public enum DDTextAlignment {
    left,
    centre
}
