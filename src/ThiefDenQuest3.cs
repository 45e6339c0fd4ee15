/*
 * Last link in the den quest chain: it tracks only den level 3 and queues EasyAssassinQuest, with
 * nothing after it. Its toast announces the Assassin class, then presents a level 11 Bandit, the
 * enemy that ThiefDen_lvl3 adds, with the advisor's Level2To3 speech.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefDenQuest3 : BuildingQuestBase
{
	public ThiefDenQuest3()
	{
		this.buildings.Add(typeof(ThiefDen_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyAssassinQuest)
		});
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassAssassin(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("ThiefDen_Level2To3"), image));
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Bandit(11), list)));
	}
}
