/// <summary>
/// When a GoldThiefBoss spawn event is processed, sets the player's name from a quest text key and
/// zeroes their gold. It also queues a tab refresh and zero-amount experience and spend-gold
/// events.
/// </summary>
public class GoldThiefHandler : GameEventHandler {

	public GoldThiefHandler() : base(5){
		this.typeList.Add(typeof(EnemySpawnEvent));
	}

		public virtual void ProcessGameEvent(EnemySpawnEvent _event)
		{
		// enemyType is compared exactly, so every other spawn passes through untouched.
		if(_event.enemyType == typeof(GoldThiefBoss)){

				//Clear name, gold and experience
				GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
				EventManager.AddEvent(new UIRefreshTabPanelsEvent());
				EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
				GameManager.player.Gold = 0;
				EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
		}
		}
}
