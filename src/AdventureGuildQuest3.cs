using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Completes when guild level 3 is present, which unlocks Warlord.
/// </summary>
public class AdventureGuildQuest3 : BuildingQuestBase
{
	public AdventureGuildQuest3()
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyWarlordQuest)
		});
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassWarlord(), null)));
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level2To3"), image));
		// The goo blob preview is built at level 11, matching the goo blob that level 3 adds to the
		// enemy list.
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new GooBlob(11), list)));
	}
}
