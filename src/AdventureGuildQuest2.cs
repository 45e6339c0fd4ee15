using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden quest met by guild level 2 or 3; completing it unlocks the Berserker class and queues the
/// level 3 step.
/// </summary>
public class AdventureGuildQuest2 : BuildingQuestBase
{
	public AdventureGuildQuest2()
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl2));
		this.buildings.Add(typeof(AdventurersGuild_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyBerserkerQuest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(AdventureGuildQuest3)
		});
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassBerserker(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level1To2"), image));
		// The Wraith preview is built at level 11, matching the Wraith that level 2 adds to the
		// enemy list.
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Wraith(11), list)));
	}
}
