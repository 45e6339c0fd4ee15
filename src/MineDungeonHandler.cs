/// <summary>
/// Makes every third qualifying non-boss kill in the main dungeon drop a wall-crunch item, starting
/// with the first qualifying kill.
/// </summary>
public class MineDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Counts qualifying kills left until the next drop.
	/// </summary>
	private int killNum;

	public MineDungeonHandler() : base(4)
    {
		killNum = 1;
		typeList.Add(typeof(EnemyDeathEvent));
	}

	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
        if (_event.enemy.IsBoss == false && 
            !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect))&& 
            _event.enemy.ParentLevel.IsMainDungeon == true)
        {
			killNum--;
			if (killNum <= 0)
			{
				_event.enemy.DropItem = new WallCrunchItem();
				// The counter starts at 1 and resets to 3, so kills 1, 4, 7 and so on drop the
				// item.
				killNum = 3;
			}
		}
	}


}
