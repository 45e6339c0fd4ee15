/*
 * Shows a panel of three quest buttons, one per TripleQuest type, that lets the player pick a
 * quest that is already active or completed. PopulatePanel creates each button as a disabled,
 * locked entry unless a matching quest is found. With a match, the button shows the quest's name
 * and description, and on release it sets that quest, closes the parent panel and hides extra
 * info. The header and title are stacked above the top button, and RefreshPanel only re-normalises
 * their positions.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BuildingPanel_GoatQuests : BuildingPanel_Base {

	protected TextMeshBase titleText;
	
	protected SpriteBase headerSprite;
	
	protected List<PaperTextButton> questButtons;
	
	/// <summary>
	/// Normalises the title and header positions once, the first frame after the panel stops
	/// moving.
	/// </summary>
	public void Update () {
		base.Update ();
		
		if(stoppedMoving == true && normalisedText == false){
			normalisedText = true;
			titleText.NormalisePosition();
			headerSprite.NormalisePosition();
		}
		
	}
	
	public static BuildingPanel_GoatQuests CreateNew(BuildingBasePanel_new _parent){
		GameObject prefab = new GameObject();
		BuildingPanel_GoatQuests BuildingPanel_GoatQuests = (BuildingPanel_GoatQuests)prefab.AddComponent(typeof(BuildingPanel_GoatQuests));
		
		BuildingPanel_GoatQuests.parent = _parent;
		
		BuildingPanel_GoatQuests.PopulatePanel ();				
		BuildingPanel_GoatQuests.RefreshPanel();
		
		return BuildingPanel_GoatQuests;
	}
	
	protected override void PopulatePanel(){

		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51203, 6.6666665f, 1.3f);
		AddChild(headerSprite);
		
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = Color.black;
		AddChild(titleText);
		titleText.Text = textManager.GetText ("BuildingPanel_GoatQuests");
		titleText.Width = 5.0f;

		List<Type> unlocks = new List<Type>();
		unlocks.Add (typeof(TripleQuest01));
		unlocks.Add (typeof(TripleQuest02));
		unlocks.Add (typeof(TripleQuest03));

		questButtons = new List<PaperTextButton>();
		// Counts down, so TripleQuest03 sits lowest at y 0.6 and TripleQuest01 highest at 0.6 plus
		// two button heights; questButtons therefore holds them in the order 03, 02, 01.
		for(int i=2;i>=0;i--){
			QuestBase targetQuest = null;
			PaperTextButton ptb = PaperTextButton.CreateNew(5.7f,1.0f,textManager.GetText ("BuildingPanel_GoatQuests_Locked"),0,"fonts/DDCalli_15");
			AddChild(ptb);
			ptb.transform.localPosition = new Vector3((this.baseWidth/2 - (ptb.Width)/2),0.6f+(2-i)*ptb.Height,-0.15f);
			ptb.Visible = true;
			ptb.ToolTip = textManager.GetText ("BuildingPanel_GoatQuests_Locked2");
			questButtons.Add (ptb);

			bool completed = false;

			// - if the currently active quest is that type
			// - or if its already done

			if(i < unlocks.Count){
				// An active quest instance is preferred; if several share the type, the last one
				// listed wins.
				foreach(QuestBase q in KingdomManager.questManager.CurrentQuests){
					if(q.GetType() == unlocks[i]){
						targetQuest = q;
					}
				}
				// A completed quest with no active instance gets a freshly built instance for the
				// button to hand to SetQuestEvent.
				if(targetQuest == null && KingdomManager.questManager.CompleteQuests.Contains(unlocks[i])){
					targetQuest = (QuestBase) InstanceBuilder.Build(unlocks[i]);
					completed = true;
				}
			}

			if(targetQuest != null){
				ptb.Text = targetQuest.Name;
				ptb.ToolTip = targetQuest.Description;
				ptb.AddEvent(MouseEventType.mouseRelease,typeof(SetQuestEvent), new object[]{targetQuest,targetQuest.Name});
				ptb.AddEvent(MouseEventType.mouseRelease,typeof(UIClosePanelEvent), new object[]{parent});
				ptb.AddEvent(MouseEventType.mouseRelease,typeof(HideExtraInfoEvent), new object[0]);
				// Hover passes both the parent panel and this panel to UIFocusBuildingPanelEvent.
				ptb.AddEvent(MouseEventType.mouseOver,typeof(UIFocusBuildingPanelEvent), new object[]{parent,this});
			}else{
				ptb.ButtonEnabled = false;
			}
		}

		// questButtons[2] is the TripleQuest01 button, the topmost, so the header is placed 0.2
		// above it.
		headerSprite.transform.localPosition = new Vector3(this.Width/2 - (headerSprite.Width)/2,questButtons[2].transform.localPosition.y+questButtons[2].Height+0.2f,-0.1f);


		titleText.transform.localPosition = new Vector3(this.Width/2 - (titleText.Width)/2,headerSprite.transform.localPosition.y+headerSprite.Height-0.2f-0.03333333f,-0.15f);
	
		// The background reaches 0.3 past the title, covering the whole stack.
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth,titleText.transform.localPosition.y+0.3f,1);
		SetBackground(bg);
		
		base.PopulatePanel();
		
	}
	
	public override void RefreshPanel(){
		base.RefreshPanel();

		titleText.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
