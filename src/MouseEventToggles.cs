/// <summary>
/// Two mouse toggle states: toggledOn (0) and toggledOff (1).
/// </summary>
public enum MouseEventToggles {
    toggledOn,
    toggledOff
}
