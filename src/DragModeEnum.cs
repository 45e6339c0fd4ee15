/// <summary>
/// Drag modes Off, Clockwise and Cross, plus Reset at value 3.
/// </summary>
public enum DragModeEnum {
    Off,
    Clockwise,
    Cross,
    Reset
}
