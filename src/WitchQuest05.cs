/*
 * Fifth witch quest, in BerserkerCampDungeon, with ClassSorcerer added to its class list and a
 * DamageToManaPotionItem reward; completing it queues WitchQuest06_Intro.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest05 : AccoladeQuestBase {

	public WitchQuest05() : base() {
		active = true;
		hidden = false;
		classList.Add(typeof(ClassSorcerer));
		accolade = typeof(WarmongerAccolade);
		dungeonType = typeof(BerserkerCampDungeon);
		rewardItem = new DamageToManaPotionItem();

		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest06_Intro) });

		name = TextManager.getTextManager().GetText("Quest_Witch05_Name");
		description = TextManager.getTextManager().GetText("Quest_Witch05_Description");
		buildingPos = new Vector2(15.5f,13);
	}

	public override void DoAdditionToast() {
		// Hidden quests raise no addition toast; visible ones show the description beside the
		// witch portrait.
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}
}
