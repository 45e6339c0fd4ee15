/// <summary>
/// Handler that queues a poison attempt on the global player at every level-up.
/// </summary>
public class SpiderAmuletHandler : GameEventHandler
{
    public SpiderAmuletHandler()
        : base(5)
    {
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
    }
}
