/*
 * First witch quest: an accolade quest in PriestGatewayDungeon that rewards an AntidotePotionItem
 * and queues WitchQuest02 when completed.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest01 : AccoladeQuestBase {

	public WitchQuest01() : base() {
		active = true;
		hidden = false;
		accolade = typeof(NoConversionAccolade);
		dungeonType = typeof(PriestGatewayDungeon);
		rewardItem = new AntidotePotionItem();

		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest02) });

		name = TextManager.getTextManager().GetText("Quest_Witch01_Name");
		description = TextManager.getTextManager().GetText("Quest_Witch01_Description");
		buildingPos = new Vector2(16,9);
	}

	public override void DoAdditionToast() {
		// Hidden quests skip the toast. Otherwise the description is shown as speech beside a
		// 128x128 region of the witch portrait, inside a quest-added toast.
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}

}
