/*
 * Lists quests for a dungeon panel, one row per quest, built upward from y = 0. A header and title
 * are placed above the last row, and a paper background is sized to reach just past the title.
 * Each row is an icon button, wired to show quest info on click and hover and to hide it on
 * mouse-out, with the quest name beside it. CreateNew sets parent and questList before
 * PopulatePanel, which iterates the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonPanel_Quests : DungeonPanel_Base
{
	protected TextMeshBase titleText;
	protected List<QuestBase> questList;
	protected SpriteBase headerSprite;
	
	public void Update()
	{		
		base.Update();
		
		if (stoppedMoving && !normalisedText)
		{
			normalisedText = true;
			
			titleText.NormalisePosition();
			headerSprite.NormalisePosition();
		}
	}
	
	public static DungeonPanel_Quests CreateNew(DungeonInfoPanel _parent, List<QuestBase> _questList)
	{
		GameObject go = new GameObject();
		
		DungeonPanel_Quests panel = (DungeonPanel_Quests)go.AddComponent(typeof(DungeonPanel_Quests));
		panel.parent = _parent;
		panel.questList = _questList;
		
		panel.PopulatePanel();
		
		panel.RefreshPanel();
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		float y = 0;
		float margin = 0.2f;
		
		Color headingColor = new Color(0.24f,0.12f,0.00f);
		
		// With an empty list no rows are made, y stays at 0, and the header lands at 0.2 − 1.8 =
		// −1.6.
		foreach(QuestBase quest in questList)
		{
			ButtonBase qb = ButtonBase.CreateNew(1f,1f, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 1f,1f), null, null);
			AddChild(qb);
			
			TextMeshBase tmb = TextMeshBase.CreateNew("fonts/PortCred_16");
			tmb.DefaultColor = headingColor;
			AddChild(tmb);
			tmb.Text = quest.Name;
			
			// Click and hover both raise ShowQuestInfoEvent for the quest, but with their two
			// flags reversed. Leaving the button raises HideExtraInfoEvent.
			qb.AddEvent(MouseEventType.mouseClick, typeof(ShowQuestInfoEvent), new object[]{quest, true, false});
			qb.AddEvent(MouseEventType.mouseOver, typeof(ShowQuestInfoEvent), new object[]{quest, false, true});
			qb.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent), new object[0]);
			
			qb.transform.localPosition = new Vector3(margin, y + margin/2f, -0.2f);
			qb.PlaySounds = false;
			
			// The name sits to the right of the button. Its y is offset by half the button's
			// height and half the text's height so the two line up vertically.
			tmb.transform.localPosition = new Vector3(qb.transform.localPosition.x + qb.Width + margin, qb.transform.localPosition.y + qb.Height/2f + tmb.Height/2f, -0.1f);
			
			// Each row starts margin/2 above the previous button's top. For 1-tall buttons, the
			// rows sit at 0.1, 1.2, 2.3 and so on.
			y = qb.transform.localPosition.y + qb.Height;
		}
		
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53248, 20f/3f, 8f/3f);
		AddChild(headerSprite);
		
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = Color.black;
		titleText.Text = textManager.GetText("Kingdom_map_quests");
		titleText.Width = 6f;
		
		// The header is placed 1.8 below y plus the margin. The title sits 7/30 below the header's
		// top, and the background reaches 1.5 margins above the title.
		headerSprite.transform.localPosition = new Vector3((this.Width/2f) - (headerSprite.Width/2f), y + margin - 1.8f, -0.1f);
		titleText.transform.localPosition = new Vector3(this.Width/2f - titleText.Width/2f, headerSprite.transform.localPosition.y + headerSprite.Height - (7f/30f), -0.15f);
		
		
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.baseWidth, titleText.transform.localPosition.y + margin*1.5f, 1);
		SetBackground(background);
		
		
		base.PopulatePanel();
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		titleText.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
