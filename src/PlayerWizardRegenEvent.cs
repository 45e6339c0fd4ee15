/// <summary>
/// Event whose only data is the player for the wizard regeneration.
/// </summary>
public class PlayerWizardRegenEvent : GameEvent
{
    public PlayerObject player;

    public PlayerWizardRegenEvent(PlayerObject _player)
        : base()
    {
        player = _player;
    }
}
