/// <summary>
/// Selection modes: Classic, RadialMenu, and Reset at value 2.
/// </summary>
public enum SelectModeEnum {
    Classic,
    RadialMenu,
    Reset
}
