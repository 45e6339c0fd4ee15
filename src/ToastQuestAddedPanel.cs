/*
 * Toast announcing a newly added quest: a title with the quest's name, shrunk to a smaller font if
 * too wide, and a fixed icon on a fixed background. CreateNew stores the quest and the caller's
 * info cards before PopulatePanel reads them, then refreshes and shows the panel. No card of its
 * own is added.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastQuestAddedPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	
	public QuestBase quest;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastQuestAddedPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastQuestAddedPanel panelScript = (ToastQuestAddedPanel) panelGO.AddComponent(typeof(ToastQuestAddedPanel));
		
		panelScript.quest = _quest;
		
		if (_infoPanels != null)
		{
			panelScript.childPanels = _infoPanels;
		}
		else
		{
			// A null list becomes empty so Action and RefreshPanel have a list to read.
			panelScript.childPanels = new List<ToastInfoPanelBase>();
		}
		
		panelScript.PopulatePanel();
		
		panelScript.RefreshPanel();
		
		panelScript.Visible = true;
		
		return panelScript;
	}
	
	protected override void PopulatePanel()
	{
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49152, 18.333334f, 2.6666667f);
		
		float centreBit = 8;
		
		// Set before Height is read for the title position.
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		
		// add title of the quest
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		msgText.Text = textManager.GetText("Quest_Added") + quest.Name;
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		
		// Titles wider than 12 are detached, destroyed and rebuilt in the smaller DDcalli_15 font,
		// then recentred. No second check follows, so the smaller title can still exceed 12.
		if (msgText.Width > 12f)
		{
			RemoveChild(msgText);
			msgText.Destroy();
			
			msgText = TextMeshBase.CreateNew("fonts/DDcalli_15");
			
			AddChild(msgText);
			
			msgText.Text = textManager.GetText("Quest_Added") + quest.Name;
			
			msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		}
		
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 1.1333333f, 1.1333333f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.5f, 1.0f, -0.1f);
	}
}
