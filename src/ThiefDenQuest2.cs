/*
 * Second link in the den quest chain: it tracks den levels 2 and 3 with anyOneBuilding set, and
 * queues EasyRogueQuest and ThiefDenQuest3. Its toast announces the Rogue class, then introduces
 * the Gorgon, the enemy type that ThiefDen_lvl2 adds, through an advisor speech panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefDenQuest2 : BuildingQuestBase
{
	public ThiefDenQuest2()
	{
		this.buildings.Add(typeof(ThiefDen_lvl2));
		this.buildings.Add(typeof(ThiefDen_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyRogueQuest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(ThiefDenQuest3)
		});
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassRogue(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The advisor portrait is cut from the 128 by 128 region at the texture's origin.
		SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level1To2"), image));
		// The speech list is attached to the enemy panel, so the advisor text appears with the
		// level 11 Gorgon rather than with the class panel.
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Gorgon(11), list)));
	}
}
