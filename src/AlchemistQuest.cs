/*
 * A hidden item quest tied to the alchemist quest stone item and handled by ItemQuestHandler. On
 * completion it queues three events in order: MonsterClassQuestIntro is queued, the Alchemist
 * building is spawned, and AlchemistQuest_lvl1 is queued.
 */
using System.Collections.Generic;

public class AlchemistQuest : ItemQuestBase
{
	public AlchemistQuest()
	{
		this.questHandlerType = typeof(ItemQuestHandler);
		this.item = typeof(AlchemistQuestStoneItem);
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(MonsterClassQuestIntro)
		});
		this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]
		{
			typeof(Alchemist)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(AlchemistQuest_lvl1)
		});
		this.name = "ALCHEMIST";
		this.description = "GET THE PHILOSOPHER'S STONE HARRY!";
	}

	public override void DoCompletionToast()
	{
		// The new-building toast holds one info panel carrying the Alchemist_Intro00 text.
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Alchemist_Intro00")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), list)));
	}
}
