/// <summary>
/// Event carrying a quest and two flags, selected and shiftLeft, with storeEvent set to false.
/// </summary>
public class ShowQuestInfoEvent : GameEvent
{
	public QuestBase quest;

	public bool selected;

	public bool shiftLeft;

	public ShowQuestInfoEvent(QuestBase _quest, bool _selected, bool _shiftLeft) : base()
	{
		this.quest = _quest;
		this.selected = _selected;
		this.shiftLeft = _shiftLeft;
		this.storeEvent = false;
	}
}
