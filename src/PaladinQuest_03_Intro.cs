/// <summary>
/// Hidden multi-quest that requires FindEarthmotherQuest and queues PaladinQuest_03 through a
/// QuestQueueEvent when it completes.
/// </summary>
public class PaladinQuest_03_Intro : MultiQuestBase {
	public PaladinQuest_03_Intro() {
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(PaladinQuest_03));
	}
}
