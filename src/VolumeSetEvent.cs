/// <summary>
/// An event carrying a volume value, with storeEvent set to false.
/// </summary>
public class VolumeSetEvent : GameEvent
{
    public float volume;

    public VolumeSetEvent(float _volume)
    {
        volume = _volume;
        storeEvent = false;
    }
}
