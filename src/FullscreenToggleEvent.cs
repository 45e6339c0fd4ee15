/// <summary>
/// Toggle fullscreen
/// </summary>
public class FullscreenToggleEvent : GameEvent
{
    /// <summary>
    /// Constructor
    /// </summary>
    public FullscreenToggleEvent()
    {
        // Don't store this
        storeEvent = false;
    }
}
