/// <summary>
/// Hidden multi-quest that FindNagaQuest completes; on completion it queues MonkQuest_02.
/// </summary>
public class MonkQuest_02_Intro : MultiQuestBase {
	public MonkQuest_02_Intro() {
		requiredQuests.Add (typeof(FindNagaQuest));
        active = true;
		hidden = true;
		AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(MonkQuest_02) });
	}
}
