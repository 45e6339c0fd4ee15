/*
 * Sixth witch quest, in SpawnCaveDungeon, with ClassPriest in its class list. It has no reward
 * item and adds no completion event, so it queues no further quest. It overrides both toasts.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchQuest06 : AccoladeQuestBase {
	
	public WitchQuest06() : base() {
		active = true;
		hidden = false;
		classList.Add(typeof(ClassPriest));
		accolade = typeof(PotionAccolade);
		dungeonType = typeof(SpawnCaveDungeon);

		name = TextManager.getTextManager().GetText("Quest_Witch06_Name");
		description = TextManager.getTextManager().GetText("Quest_Witch06_Description");
		buildingPos = new Vector2(3.3f,5.5f);
	}
	
	/// <summary>
	/// Completion speech comes from Quest_Witch06_Complete and uses a ToastQuestPanel. Unlike the
	/// addition toast, it does not check hidden.
	/// </summary>
	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
		SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
		newList.Add( ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch06_Complete"), sp) );
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,newList)));
	}
	public override void DoAdditionToast() {
		if(!hidden) {
			List<ToastInfoPanelBase> newList = new List<ToastInfoPanelBase>();
			SpriteBase sp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch",  new Vector4(0,0,128,128), 3,3);
			newList.Add( ToastInfoSpeechPanel.CreateNew(Description, sp) );
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, newList)));
		}
	}
}
