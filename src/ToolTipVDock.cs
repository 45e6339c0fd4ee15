/// <summary>
/// Vertical tooltip docking: Top (0), Bottom (1) or None (2).
/// </summary>
public enum ToolTipVDock {
    Top,
    Bottom,
    None
}
