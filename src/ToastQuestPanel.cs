/*
 * Toast for a completed quest: a completion title with the quest's name, shrunk to a smaller font
 * if too wide, and a fixed icon on a fixed background. CreateNew stores the quest and the caller's
 * cards before PopulatePanel reads them. PopulatePanel may then append a ToastInfoQuestPanel card
 * describing the reward.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastQuestPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	
	public QuestBase quest;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastQuestPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastQuestPanel panelScript = (ToastQuestPanel) panelGO.AddComponent(typeof(ToastQuestPanel));
		
		panelScript.quest = _quest;
		
		if (_infoPanels != null)
		{
			panelScript.childPanels = _infoPanels;
		}
		else
		{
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
		
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		
		// add title of the quest
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		msgText.Text = textManager.GetText("Quest_Completion") + quest.Name;
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		// Over 12 wide, the title is rebuilt in DDcalli_15 and recentred, with no further width
		// check.
		if (msgText.Width > 12f)
		{
			RemoveChild(msgText);
			msgText.Destroy();
			
			msgText = TextMeshBase.CreateNew("fonts/DDcalli_15");
			
			AddChild(msgText);
			
			msgText.Text = textManager.GetText("Quest_Completion") + quest.Name;
			
			msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		}
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 1.1333333f, 1.1333333f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.5f, 1.0f, -0.1f);
		
		// A reward card is added only when the quest has a custom reward sprite, a reward item, or
		// a reward above 0. With none of these and no caller cards, the first Action posts the
		// removal event at once.
		if ((quest.CustomRewardSpriteNum != 0) || (quest.RewardItem != null) || (quest.Reward > 0))
		{
			ToastInfoQuestPanel questCard = ToastInfoQuestPanel.CreateNew(quest);
			// base.PopulatePanel has already parented the supplied cards, so this card is parented
			// here.
			questCard.ParentPanel = this;
			childPanels.Add(questCard);
		}
	}
}
