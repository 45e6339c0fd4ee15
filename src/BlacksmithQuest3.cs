/*
 * Hidden, active quest that completes when any one of three level 3 buildings exists, then allows
 * the upgrade to BlackSmith_lvl2. Its toast has the same shape as BlacksmithQuest2's, with a
 * different advisor line.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlacksmithQuest3 : BuildingQuestBase
{
	public BlacksmithQuest3()
	{
		buildings.Add(typeof(ThiefDen_lvl3));
        buildings.Add(typeof(Church_lvl3));
        buildings.Add(typeof(WizardsTower_lvl3));
   
        anyOneBuilding = true;
        
		hidden = true;
		active = true;

		AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), new object[] { typeof(BlackSmith_lvl2) });

	}

    public override void DoCompletionToast()
    {
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Advisor portrait cut from a 128 by 128 region and shown beside the speech text in the
		// toast.
		SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		 
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level2To3"), portrait));

		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), list)));

    }
}
