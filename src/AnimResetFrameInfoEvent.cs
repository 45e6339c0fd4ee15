/// <summary>
/// Carries no data; its constructor only marks the event as not stored.
/// </summary>
public class AnimResetFrameInfoEvent : GameEvent {
    public AnimResetFrameInfoEvent() {
        storeEvent = false;
    }
}
