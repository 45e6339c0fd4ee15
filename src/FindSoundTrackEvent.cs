/// <summary>
/// A GameEvent subclass that adds no fields or behaviour of its own.
/// </summary>
public class FindSoundTrackEvent : GameEvent
{
}
