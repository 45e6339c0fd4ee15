/// <summary>
/// Horizontal tooltip docking: LeftOut, LeftIn, RightIn, RightOut, or None (4).
/// </summary>
public enum ToolTipHDock {
    LeftOut,
    LeftIn,
    RightIn,
    RightOut,
    None
}
