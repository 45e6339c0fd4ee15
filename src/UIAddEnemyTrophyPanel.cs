/// <summary>
/// GameEvent carrying a MonsterHeadInteraction in its item field, with storeEvent false.
/// </summary>
public class UIAddEnemyTrophyPanel:GameEvent 
{
	public MonsterHeadInteraction item;
	
	public UIAddEnemyTrophyPanel (MonsterHeadInteraction _item) 
	{
		item = _item;
		storeEvent = false;
	}
}
