/*
 * Second witch quest: an accolade quest in WarriorGatewayDungeon with a ManaFortitudePotionItem
 * reward, which queues WitchQuest03 on completion.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest02 : AccoladeQuestBase {
	
	public WitchQuest02() : base() {
		active = true;
		hidden = false;
		accolade = typeof(WarmongerAccolade);
		dungeonType = typeof(WarriorGatewayDungeon);
		rewardItem = new ManaFortitudePotionItem();

		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest03) });

		name = TextManager.getTextManager().GetText("Quest_Witch02_Name");
		description = TextManager.getTextManager().GetText("Quest_Witch02_Description");
		buildingPos = new Vector2(5.7f,8);
	}

	public override void DoAdditionToast() {
		// Same addition toast as the other witch quests: nothing when hidden, otherwise the
		// description as speech beside the witch portrait.
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}

}
