/// <summary>
/// Hidden gate quest listing six required quests; completing it queues TripleQuest03. Like
/// TripleQuest02_intro, its name and description are literal strings, not TextManager keys.
/// </summary>
public class TripleQuest03_intro : MultiQuestBase
{
	public TripleQuest03_intro()
	{
		this.active = true;
		this.hidden = true;
		this.requiredQuests.Add(typeof(AdventureGuildQuest3));
		this.requiredQuests.Add(typeof(ChurchQuest3));
		this.requiredQuests.Add(typeof(WizardsTowerQuest3));
		this.requiredQuests.Add(typeof(FindOrcsQuest));
		this.requiredQuests.Add(typeof(FindGoblinsQuest));
		this.requiredQuests.Add(typeof(FindWitchQuest));
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TripleQuest03)
		});
		this.name = "Pre-triple3";
		this.description = "Pre-triple3";
	}
}
