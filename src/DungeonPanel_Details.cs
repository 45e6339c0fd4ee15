/*
 * Builds the details panel for one dungeon, with a select button, a row of boss icons, a row of
 * difficulty icons and a titled header. These are stacked upward from y = 0.2, and each section
 * starts from the top edge of the one below it. PopulatePanel works out whether the dungeon can be
 * chosen and stores that in selectable. RefreshPanel reapplies that flag and then hides the button
 * depending on where the parent sits. Update and RefreshPanel both re-normalise the same four text
 * and sprite elements.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DungeonPanel_Details : DungeonPanel_Base
{
	protected TextMeshBase titleText;
	protected TextMeshBase bossText;
	protected TextMeshBase dungeonDifficulty;
	protected SpriteBase headerSprite;
	
	protected PaperTextButton selectButton;
	
	protected List<ButtonBase> bossButtons;
	protected List<ButtonBase> difficultyButtons;
	
	//can we select this dungeon
	protected bool selectable;
	
	public void Update()
	{		
		base.Update();
		
		// stoppedMoving and normalisedText come from the base panel. The flag is set first so the
		// four elements are normalised in a single pass once movement stops, rather than on every
		// frame.
		if (stoppedMoving && !normalisedText)
		{
			normalisedText = true;
			
			titleText.NormalisePosition();
			bossText.NormalisePosition();
			dungeonDifficulty.NormalisePosition();
			headerSprite.NormalisePosition();
		}
	}
	
	public static DungeonPanel_Details CreateNew(DungeonInfoPanel _parent)
	{
		GameObject go = new GameObject();
		
		DungeonPanel_Details panel = (DungeonPanel_Details)go.AddComponent(typeof(DungeonPanel_Details));
		// parent has to be set before PopulatePanel, which reads parent.Dungeon for the select
		// event, the quest lock, the bosses and the difficulty.
		panel.parent = _parent;
		
		panel.PopulatePanel();
		panel.RefreshPanel();
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		float y = 0.2f;
		float margin = 0.2f;
		
		Color headingColor = new Color(0.24f,0.12f,0.00f);
		
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51210, 20f/3f, 1.3f);
		AddChild(headerSprite);
		
		selectButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_map_selectDungeon"), 2);
		AddChild(selectButton);
		// The release event is bound here, at populate time, to this dungeon, its name and false.
		selectButton.AddEvent(MouseEventType.mouseRelease, typeof(SetDungeonEvent), new object[]{parent.Dungeon.Dungeon, parent.Dungeon.Name, false});
		selectButton.transform.localPosition = new Vector3(this.Width/2f - selectButton.Width/2f, y + margin, -0.2f);
		// y becomes the top of the select button, and the boss row is placed above it. Each later
		// section repeats this by reading the top of its first element.
		y = selectButton.transform.localPosition.y + selectButton.Height;
		
		// The button starts locked, and only the ForceQuest checks below or the branch with no
		// ForceQuest unlock it.
		selectButton.ButtonEnabled = false;
		selectable = false;
		
		// A dungeon with a ForceQuest can be selected only while a current quest has exactly that
		// type, or once that type is in CompleteQuests. The current-quest match uses GetType
		// equality, so a subclass of the quest does not count.
		if (parent.Dungeon.Dungeon.ForceQuest != null)
		{
			QuestBase quest = null;
			
			foreach(QuestBase q in KingdomManager.questManager.CurrentQuests)
			{
				if (q.GetType() == parent.Dungeon.Dungeon.ForceQuest)
				{
					quest = q;
					break;
				}
			}
			
			if (quest != null)
			{
				selectButton.ButtonEnabled = true;
				selectable = true;
			}
			
			foreach(Type q in KingdomManager.questManager.CompleteQuests)
			{
				if (q == parent.Dungeon.Dungeon.ForceQuest)
				{
					selectButton.ButtonEnabled = true;
					selectable = true;
					break;
				}
			}
		}
		else
		{
			selectButton.ButtonEnabled = true;
			selectable = true;
		}
		
		// The button glows only while neither of the two tutorial quest types has been completed.
		if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutRaceClassSelectQuest)) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutorial3Quest)))
		{
			selectButton.SetGlow(true);
		}
		
		//////////////////////
		//  Boss Stuff
		//////////////////////
		bossText = TextMeshBase.CreateNew("fonts/PortCred_16");
		bossText.DefaultColor = headingColor;
		AddChild(bossText);
		bossText.Text = textManager.GetText("Kingdom_map_bosses");
		bossText.Width = 5f;
		bossText.transform.localPosition = new Vector3(margin, y + bossText.Height + margin + margin, -0.1f);
		
		string toolTip = string.Empty;
		bossButtons = new List<ButtonBase>();
		
		// A single placeholder icon stands in for the boss list when the list is empty, the rating
		// is Vicious or the dungeon is TowerDungeon01. The last two cases show "??????" instead of
		// the random-boss text.
		if (parent.Dungeon.Dungeon.BossTypeList.Count == 0 || parent.Dungeon.Dungeon.DifficultyRating == Difficulty.Vicious ||
			parent.Dungeon.DungeonType == typeof(TowerDungeon01))
		{
			//no bosses
			toolTip = textManager.GetText("Dungeon_BossRandom");
			
			if (parent.Dungeon.Dungeon.DifficultyRating == Difficulty.Vicious ||
				parent.Dungeon.DungeonType == typeof(TowerDungeon01))
			{
				//vicious, or tower, then we have no idea!!
				toolTip = "??????";
			}
					
			SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1f,1f);
			ButtonBase bossButton = ButtonBase.CreateNew(1f, 1f, sprite, null, null);
			AddChild(bossButton);
			// The icon sits to the right of the 5-wide heading, centred vertically on the
			// heading's midline.
			bossButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + margin, bossText.transform.localPosition.y - (bossText.Height/2f) - (bossButton.Height/2f), -0.2f);
			bossButton.ToolTip = toolTip;
			bossButton.PlaySounds = false;
			bossButtons.Add(bossButton);
		}
		else
		{
			int bossIndex = 0;
			
			foreach(Type t in parent.Dungeon.Dungeon.BossTypeList)
			{
				// Each boss is built as a temporary instance, with constructor argument 10, only
				// to read its name, drop and sprite. It is killed once its button is made.
				EnemyBoss enemy = (EnemyBoss)InstanceBuilder.Build(t, new object[]{10});
				
				toolTip = enemy.Name;
				// The drop is named in the tooltip only when its ItemType has the Trophy flag set,
				// which gives the boss name followed by the drop name in brackets on a new line.
				if (enemy.DropItem != null && (enemy.DropItem.ItemType & InventoryItemType.Trophy) == InventoryItemType.Trophy)
				{
					toolTip = toolTip + "\n(" + enemy.DropItem.Name + ")";
				}
				
				SpriteBase sprite = enemy.GetSprite(1f, 1f);
				ButtonBase bossButton = ButtonBase.CreateNew(1f,1f, sprite, null, null);
				AddChild(bossButton);
				// Icons step right by their width plus the margin. For a 1-wide button and a
				// margin of 0.2, the boss at index 2 sits at x = 0.2 + 5 + 0.2 + 2 × 1.2 = 7.8.
				bossButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + margin + (bossIndex*(bossButton.Width+margin)), bossText.transform.localPosition.y - (bossText.Height/2f) - (bossButton.Height/2f), -0.2f);
				bossButton.ToolTip = toolTip;
				bossButton.PlaySounds = false;
				
				bossButtons.Add(bossButton);
				
				enemy.Kill();
				
				bossIndex++;
			}
			
			// AddRandom appends a random-boss icon after the listed bosses, at the next index.
			if (parent.Dungeon.Dungeon.AddRandom)
			{
				toolTip = textManager.GetText("Dungeon_BossRandom");
				
				SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1f,1f);
				ButtonBase bossButton = ButtonBase.CreateNew(1f, 1f, sprite, null, null);
				AddChild(bossButton);
				bossButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + margin + (bossIndex*(bossButton.Width+margin)), bossText.transform.localPosition.y - (bossText.Height/2f) - (bossButton.Height/2f), -0.2f);
				bossButton.ToolTip = toolTip;
				bossButton.PlaySounds = false;
				
				bossButtons.Add(bossButton);
			}
		}
		
		// bossButtons[0] exists on every path, because the else branch runs only when BossTypeList
		// has entries.
		y = bossButtons[0].transform.localPosition.y + bossButtons[0].Height;
		////////////////////
		//  Dung Diff
		////////////////////
		dungeonDifficulty = TextMeshBase.CreateNew("fonts/PortCred_16");
		dungeonDifficulty.DefaultColor = headingColor;
		AddChild(dungeonDifficulty);
		dungeonDifficulty.Text = textManager.GetText("Kingdom_map_difficulty");
		dungeonDifficulty.Width = this.Width;
		dungeonDifficulty.transform.localPosition = new Vector3(margin, y + dungeonDifficulty.Height + margin + margin, -0.1f);
		
		difficultyButtons = new List<ButtonBase>();
		
		// The Easy text is the default and is kept for any rating the switch does not name.
		string diffToolTip = textManager.GetText("Dungeon_DifficultyEasy");
		switch(parent.Dungeon.Dungeon.DifficultyRating)
		{
		case Difficulty.Normal:
			diffToolTip = textManager.GetText("Dungeon_DifficultyNormal");
			break;
		case Difficulty.Hard:
			diffToolTip = textManager.GetText("Dungeon_DifficultyHard");
			break;
		case Difficulty.Vicious:
			diffToolTip = textManager.GetText("Dungeon_DifficultyVicious");
			break;
		}
		
		
		// difficultyButtons is empty here, so whenever the rating casts to zero or more the bound
		// is the rating itself. The loop then makes one icon per level, from 0 up to the rating,
		// and every icon shares one tooltip. Each icon is a 32-pixel column cut from threatImages.
		// If the rating casts to 2, icons 0, 1 and 2 use the x ranges 0–32, 32–64 and 64–96.
		for (int i = 0; i <= Mathf.Max((int)parent.Dungeon.Dungeon.DifficultyRating, difficultyButtons.Count-1); i++)
		{
			if (i >= difficultyButtons.Count)
			{
				SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/threatImages",
																	new Vector4(32f*i,0,32f+32f*i, 32), 1.066666667f, 1.066666667f);
				ButtonBase diffButton = ButtonBase.CreateNew(1f,1f, sprite, null, null);
				AddChild(diffButton);
				difficultyButtons.Add(diffButton);
			}
			// Icons step right by their width plus 0.1 and are centred vertically on the heading's
			// midline.
			difficultyButtons[i].transform.localPosition = new Vector3(dungeonDifficulty.transform.localPosition.x + dungeonDifficulty.Width + margin + (i*(difficultyButtons[i].Width+0.1f)),
		                                                           dungeonDifficulty.transform.localPosition.y - (dungeonDifficulty.Height/2f) - (difficultyButtons[i].Height/2f), -0.2f);
			difficultyButtons[i].ToolTip = diffToolTip;
			difficultyButtons[i].PlaySounds = false;
			
			// Any icon past the rating is destroyed and removed, and i is stepped back so that the
			// next entry is not skipped.
			if (i > (int)parent.Dungeon.Dungeon.DifficultyRating)
			{
				difficultyButtons[i].Destroy();
				difficultyButtons.RemoveAt(i);
				i--;
			}
		}
		
		
		y = difficultyButtons[0].transform.localPosition.y + difficultyButtons[0].Height;
		/////////////////
		//    Title
		/////////////////
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = Color.black;
		titleText.Text = textManager.GetText("Kingdom_map_details");
		titleText.Width = 6f;
		
		// The header goes a margin above the difficulty row. The title is placed 7/30 below the
		// header's top edge so that it sits inside the header.
		headerSprite.transform.localPosition = new Vector3(this.Width/2f - headerSprite.Width/2f, y + margin, -0.1f);
		titleText.transform.localPosition = new Vector3(this.Width/2f - titleText.Width/2f, headerSprite.transform.localPosition.y + headerSprite.Height - (7f/30f), -0.15f);
		
		// The background's height is the title's y plus a margin, so it covers everything stacked
		// from the bottom up to just above the title.
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.baseWidth, titleText.transform.localPosition.y + margin, 1);
		SetBackground(background);
		
		/////////////////////////
		
		base.PopulatePanel();
	}
	
	/// <summary>
	/// Restores the stored selectable state and makes the button visible. It then disables and
	/// hides the button whenever the parent's world x is below 19, and re-normalises the text and
	/// header.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		selectButton.ButtonEnabled = selectable;
		selectButton.Visible = true;
		
		if (this.parent.transform.position.x < 19)
		{
			selectButton.ButtonEnabled = false;
			selectButton.Visible = false;
		}
		
		titleText.NormalisePosition();
		bossText.NormalisePosition();
		dungeonDifficulty.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
