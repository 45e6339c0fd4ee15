/// <summary>
/// GameEvent carrying the given QuestInteraction, with storeEvent set false.
/// </summary>
public class UIAddQuestPanel :GameEvent 
{
	public QuestInteraction quest;
	
	public UIAddQuestPanel (QuestInteraction _quest) 
	{
		quest = _quest;
		storeEvent = false;
	}
}
