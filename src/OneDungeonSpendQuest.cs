/// <summary>
/// Active, hidden quest that OneDungeonSpendTask completes without reward.
/// </summary>
public class OneDungeonSpendQuest : QuestBase
{
	public OneDungeonSpendQuest()
	{
		active = true;
		hidden = true;
	}
}
