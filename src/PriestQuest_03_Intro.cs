/// <summary>
/// Unlocking quest for the third Priest challenge, gated on FindBinlorQuest.
/// </summary>
public class PriestQuest_03_Intro : MultiQuestBase {
	public PriestQuest_03_Intro() {
		requiredQuests.Add(typeof(FindBinlorQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(PriestQuest_03));
	}
}
