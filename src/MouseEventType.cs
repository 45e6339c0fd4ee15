/// <summary>
/// Eight mouse event kinds, covering click, double click, release, over, out and the drag phases.
/// </summary>
public enum MouseEventType {
    mouseClick,
    mouseDoubleClick,
    mouseRelease,
    mouseOver,
    mouseOut,
    mouseDragRelease,
    mouseDrag,
    mouseDragAborted
}
