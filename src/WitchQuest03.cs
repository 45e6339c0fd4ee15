/*
 * Third witch quest, in WizardGatewayDungeon, with no reward item; completing it queues
 * WitchHutQuest2. It overrides both the completion and the addition toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest03 : AccoladeQuestBase {
	
	public WitchQuest03() : base() {
		active = true;
		hidden = false;
		accolade = typeof(CheekyAccolade);
		dungeonType = typeof(WizardGatewayDungeon);

		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchHutQuest2) });

		name = TextManager.getTextManager().GetText("Quest_Witch03_Name");
		description = TextManager.getTextManager().GetText("Quest_Witch03_Description");
		buildingPos = new Vector2(10.5f,12.5f);
	}
	
	
	/// <summary>
	/// The completion toast uses the separate Quest_Witch03_Complete text and a ToastQuestPanel
	/// rather than the quest-added panel. It does not check hidden.
	/// </summary>
	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
		SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
		newList.Add( ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch03_Complete"), sp) );
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,newList)));
    }
	public override void DoAdditionToast() {
		// The addition toast is skipped for hidden quests.
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}
}
