/// <summary>
/// Active, hidden quest that OneDungeonExperienceTask completes without reward.
/// </summary>
public class OneDungeonExperienceQuest : QuestBase
{
	public OneDungeonExperienceQuest()
	{
		active = true;
		hidden = true;
	}
}
