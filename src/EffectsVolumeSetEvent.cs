/// <summary>
/// Carries an effects volume value and whether to play a confirmation. Both constructors set
/// storeEvent to false, and the one-argument form leaves playConfirmation false.
/// </summary>
public class EffectsVolumeSetEvent : GameEvent
{
    public float volume;
    public bool playConfirmation;

    public EffectsVolumeSetEvent(float _volume)
    {
        volume = _volume;
        playConfirmation = false;

        storeEvent = false;
    }

    public EffectsVolumeSetEvent(float _volume, bool _playConfirmation)
    {
        volume = _volume;
        playConfirmation = _playConfirmation;

        storeEvent = false;
    }
}
