/// <summary>
/// Event handler for the simple tutorial dungeon.
/// </summary>
public class SimpleDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SimpleDungeonHandler() : base(5)
    {
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            EnemyBase target = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
            if (target.GetType() == typeof(GoblinBoss))
            {
                // The goblin boss drops nothing in this dungeon.
                target.DropItem = null;
            }
        }
    }
}
