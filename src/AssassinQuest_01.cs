using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Assassin-only quest in the silver dungeon. It rewards the Unstoppable accolade and a venom
/// sword.
/// </summary>
public class AssassinQuest_01 : AccoladeQuestBase {
	public AssassinQuest_01(){
		active = true;
		hidden = true;
		classList.Add(typeof(ClassAssassin));
		prepListBan = false;
		accolade = typeof(UnstoppableAccolade);
		
		prepList.Add(typeof(Bazaar_SummonShop));
		prepList.Add(typeof(Bazaar_Apothecary));
		prepList.Add(typeof(Bazaar_QuestItems));
		prepList.Add(typeof(Bazaar_Tier3Items));
		
		rewardItem = new VenomSwordItem();

		dungeonType = typeof(SilverAssassinDungeon);

		//on completing this quest, queue the start of the next assasin quest
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		                   {typeof(AssassinQuest_03_Intro)});
		
		//naming and describing this quest
		name = TextManager.getTextManager().GetText("Quest_Assassin01_Name");
		description = TextManager.getTextManager().GetText("Quest_Assassin01_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin02");
		
		// This shares its building position with AssassinQuest_03.
		buildingPos = new Vector2(17.5f, 11.0f);
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> toastSteps = new List<ToastInfoPanelBase>();
		
		//each step in the toast is an info panel to display
		toastSteps.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin01_Completion")));
		
		//actually add the toast to the event queue
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastSteps)));
	}
}
