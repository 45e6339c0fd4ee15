/// <summary>
/// Hidden gate quest with no dungeon. It lists five required quests and on completion queues
/// TripleQuest02. Its name and description are fixed strings rather than TextManager lookups.
/// </summary>
public class TripleQuest02_intro : MultiQuestBase
{
	public TripleQuest02_intro()
	{
		this.active = true;
		this.hidden = true;
		this.requiredQuests.Add(typeof(AdventureGuildQuest2));
		this.requiredQuests.Add(typeof(ChurchQuest2));
		this.requiredQuests.Add(typeof(ThiefDenQuest2));
		this.requiredQuests.Add(typeof(FindHalflingsQuest));
		this.requiredQuests.Add(typeof(FindGnomesQuest));
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TripleQuest02)
		});
		this.name = "Pre-triple2";
		this.description = "Pre-triple2";
	}
}
