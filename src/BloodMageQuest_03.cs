/*
 * Final Bloodmage accolade quest, run in GoldBloodMageDungeon. It sets prepListBan false but adds
 * nothing to prepList, registers no completion events, and its toast shows only the completion
 * text.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodMageQuest_03 : AccoladeQuestBase
{
	public BloodMageQuest_03()
		: base()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBloodmage));

		accolade = typeof(FaithlessAccolade);
		prepListBan = false;
      
		dungeonType = typeof(GoldBloodMageDungeon);
		
		name = TextManager.getTextManager().GetText("Quest_Bloodmage03_Name");
		description = TextManager.getTextManager().GetText("Quest_Bloodmage03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Bloodmage03");

		buildingPos = new UnityEngine.Vector2(1.3f, 4.5f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bloodmage03_Completion")));

		// Same toast shape as BloodMageQuest_02: a quest panel holding one text panel.
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew( this, list)));
	}
}
