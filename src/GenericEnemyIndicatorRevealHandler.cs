/// <summary>
/// Removes one enemy marker when its cell is revealed, when an enemy blinks away from that cell, or
/// when an enemy dies there. Four event types are registered; partial reveals are accepted but
/// ignored.
/// </summary>
public class GenericEnemyIndicatorRevealHandler : GameEventHandler
{
    protected GenericEnemyIndicator indicator;

    public GenericEnemyIndicatorRevealHandler(GenericEnemyIndicator _indicator)
    {
        indicator = _indicator;
		
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PartiallyRevealEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // A reveal must match the level and both coordinates; a reveal of the same cell on another
        // level leaves the marker.
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
    {
        
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // The blink check compares only the old cell's x and y, not the level.
        if (_event.oldGridPos.x == indicator.GridPosX && _event.oldGridPos.y == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // A death matches on the dead enemy's level and cell, not on which enemy it was.
        if (_event.enemy.ParentLevel == indicator.ParentLevel && _event.enemy.GridPosX == indicator.GridPosX && _event.enemy.GridPosY == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }



}
