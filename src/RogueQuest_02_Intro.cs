/// <summary>
/// A hidden multi-quest that waits for FindTikkiTookiQuest and then queues RogueQuest_03, linking
/// the rogue challenges.
/// </summary>
public class RogueQuest_02_Intro : MultiQuestBase
{
	public RogueQuest_02_Intro() : base()
	{
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		active = true;
		hidden = true;
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(RogueQuest_03) } );
	}
}
