/// <summary>
/// Active, hidden quest that OneDungeonPietyTask completes without reward.
/// </summary>
public class OneDungeonPietyQuest : QuestBase
{
	public OneDungeonPietyQuest()
	{
		active = true;
		hidden = true;
	}
}
