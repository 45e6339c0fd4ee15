/// <summary>
/// Drops gold where certain enemies die: 5 for a GoldRogueArmour and 25 for each of the three
/// GoldRogueBoss_0x enemies. It does this through GoldSpawnEvents, which GoldPickupHandler turns
/// into piles.
/// </summary>
public class GoldRogueHandler : GameEventHandler {

    private GridLevel mainGrid;
	public GoldRogueHandler(GridLevel _mainGrid) : base(10){
		this.mainGrid = _mainGrid;

		typeList.Add(typeof(EnemyDeathEvent));
	}

		public virtual void ProcessGameEvent(EnemyDeathEvent _event)
		{
				// The checks are exact type matches, so subclasses of these enemies drop nothing
				// here. Every amount is at least 5, so these piles use the larger sprite pair.
				if(_event.enemy.GetType() == typeof(GoldRogueArmour))
				{
						EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 5));
				} else if(_event.enemy.GetType() == typeof(GoldRogueBoss_01))
				{
						EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
				} else if(_event.enemy.GetType() == typeof(GoldRogueBoss_02))
				{
						EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
				} else if(_event.enemy.GetType() == typeof(GoldRogueBoss_03))
				{
						EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
				}
		}
}
