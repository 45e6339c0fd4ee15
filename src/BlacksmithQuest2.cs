/*
 * Hidden, active quest that completes once any one of the four listed buildings exists. It then
 * allows the first Blacksmith upgrade, queues BlacksmithQuest3, and adds and completes the advisor
 * and second-guild quests. The constructor only registers these completion events, and
 * DoCompletionToast shows an advisor speech toast about the new upgrade.
 */
using UnityEngine; 
using System.Collections.Generic;

public class BlacksmithQuest2 : BuildingQuestBase
{ 
	public BlacksmithQuest2()
	{
        buildings.Add(typeof(AdventurersGuild_lvl3));
        buildings.Add(typeof(ThiefDen_lvl2));
        buildings.Add(typeof(Church_lvl2));
        buildings.Add(typeof(WizardsTower_lvl2));

        
        // With this set, one building from the list is enough rather than all four.
        anyOneBuilding = true;
          
		hidden = true;
		active = true;

		AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), new object[] { typeof(BlackSmith_lvl1) });
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BlacksmithQuest3) });


		AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutExplainPreparationQuest) });


		// Each advisor quest is added by one event and completed by a later event in this list.
		AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutExplainPreparationQuest_2) });
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutExplainPreparationQuest) });
		AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutExplainPreparationQuest_2) });

		AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(SecondGuildQuest) });
		AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(SecondGuildQuestAlt) });
		// Both second-guild quests are added first and then completed without their reward.
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(SecondGuildQuest) });
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(SecondGuildQuestAlt) });
	}

	public override void DoCompletionToast()
	{ 
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The portrait is a 128 by 128 region of the advisor texture, shown beside the speech text
		// inside the upgrade toast.
		SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		 
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level1To2"), portrait));

		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), list)));
	}
}
