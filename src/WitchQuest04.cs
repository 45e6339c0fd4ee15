/*
 * Fourth witch quest, in RockGardenDungeon, with a StrengthPotionItem reward. WitchQuest04_Intro
 * queues it, and completing it queues WitchQuest05_Intro.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest04 : AccoladeQuestBase
{

    public WitchQuest04() : base()
    {
        active = true;
        hidden = false;
        accolade = typeof(MaxLevelAccolade);
        dungeonType = typeof(RockGardenDungeon);
        rewardItem = new StrengthPotionItem();

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WitchQuest05_Intro) });

        name = TextManager.getTextManager().GetText("Quest_Witch04_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch04_Description");
        buildingPos = new Vector2(8.7f, 12.5f);
	}

	public override void DoAdditionToast() {
		// Shows the description beside the witch portrait only when the quest is not hidden.
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}
}
