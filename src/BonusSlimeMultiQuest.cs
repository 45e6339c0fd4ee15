/// <summary>
/// Hidden, active meta-quest that needs the Transmuter, Crusader, Tinker and Goblins find quests;
/// on completion it fires a QuestQueueEvent carrying Bonus_SlimeQuest.
/// </summary>
public class BonusSlimeMultiQuest : MultiQuestBase
{
	public BonusSlimeMultiQuest() : base()
	{
        active = true;
        hidden = true;
        requiredQuests.Add(typeof(FindTransmuterQuest));
        requiredQuests.Add(typeof(FindCrusaderQuest));
        requiredQuests.Add(typeof(FindTinkerQuest));
        requiredQuests.Add(typeof(FindGoblinsQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Bonus_SlimeQuest)
		});
		name = "Findgods";
		description = "Findgods";
	}
}
