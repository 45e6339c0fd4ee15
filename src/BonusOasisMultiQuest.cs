/// <summary>
/// Hidden, active meta-quest that needs the Transmuter, Crusader and Tinker find quests; on
/// completion it fires a QuestQueueEvent carrying Bonus_OasisQuest.
/// </summary>
public class BonusOasisMultiQuest : MultiQuestBase
{
	public BonusOasisMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(FindTransmuterQuest));
        requiredQuests.Add(typeof(FindCrusaderQuest));
        requiredQuests.Add(typeof(FindTinkerQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Bonus_OasisQuest)
		});
		name = "Findgods";
		description = "Findgods";
	}
}
