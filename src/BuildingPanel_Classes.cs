/*
 * Builds a building's class panel. It places one disabled button per class type the building can
 * offer, and for classes with challenge quests a column of three challenge buttons below it,
 * showing whether each quest is locked, current or complete. Columns are spaced evenly across the
 * panel width, and the header, title and background are stacked above the first class button.
 * Active or completed challenges can be clicked while the kingdom is in the Building state to set
 * that quest and close the parent panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
public class BuildingPanel_Classes : BuildingPanel_Base
{
	protected SpriteBase headerSprite;

	protected TextMeshBase titleText;

	protected List<PrepOverlayButton> classButtons;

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

	/// <summary>
	/// parent must be set before PopulatePanel, which reads parent.Building to list the classes.
	/// </summary>
	public static BuildingPanel_Classes CreateNew(BuildingBasePanel_new _parent)
	{
		GameObject gameObject = new GameObject();
		BuildingPanel_Classes buildingPanel_Classes = (BuildingPanel_Classes)gameObject.AddComponent(typeof(BuildingPanel_Classes));
		buildingPanel_Classes.parent = _parent;
		buildingPanel_Classes.PopulatePanel();
		buildingPanel_Classes.RefreshPanel();
		return buildingPanel_Classes;
	}

	protected override void PopulatePanel()
	{
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51202, 6.6666665f, 1.3f);
		AddChild(headerSprite);
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = Color.black;
		titleText.Text = textManager.GetText("BuildingPanel_classes");
		titleText.Width = 5f;
		classButtons = new List<PrepOverlayButton>();
		int num = 0;
		// num is the 1-based column index used to place this class's buttons.
		foreach (Type possibleClassType in parent.Building.PossibleClassTypes)
		{
			num++;
			// Each class type is instantiated through its parameterless constructor to read its
			// name, description and sprite number.
			PlayerClass playerClass = (PlayerClass)possibleClassType.GetConstructor(Type.EmptyTypes).Invoke(null);
			PrepOverlayButton prepOverlayButton = PrepOverlayButton.CreateNew(PrepType.Class);
			prepOverlayButton.classType = playerClass;
			classButtons.Add(prepOverlayButton);
			AddChild(prepOverlayButton);
			prepOverlayButton.ToolTip = "!#a#!" + playerClass.Name + "\n\n!#w#!" + playerClass.Description;
			prepOverlayButton.enabled = false;
			prepOverlayButton.LookDisabled();
			RaceHuman raceHuman = new RaceHuman(false);
			prepOverlayButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(prepOverlayButton.classType.SpriteNumber, 1f, 1f);
			// The icon is grey when the class appears neither in ClassTypes nor among the
			// RaceClassTypes values.
			if (!parent.Building.ClassTypes.Contains(possibleClassType) && !parent.Building.RaceClassTypes.ContainsValue(possibleClassType))
			{
				prepOverlayButton.OverlayIcon.SetColor(Color.gray);
			}
			string[] challengeTexts = new string[3]
			{
				TextManager.getTextManager().GetText("ClassChallenge_Unavailable"),
				TextManager.getTextManager().GetText("ClassChallenge_Unavailable"),
				TextManager.getTextManager().GetText("ClassChallenge_Unavailable")
			};
			// iconOffsets start at 4, 5 and 6 for the three challenges and drop by 4 when the
			// quest is current and again when it is complete, so any value below 4 marks a current
			// or completed challenge. The loops index classQuests 0 to 2, so any non-empty result
			// needs at least three entries.
			Type[] classQuests = KingdomManager.questManager.GetClassQuests(possibleClassType);
			QuestBase[] challengeQuests = new QuestBase[3];
			int[] iconOffsets = new int[3]
			{
				4,
				5,
				6
			};
			bool[] challengeComplete = new bool[3];
			if (classQuests.Length > 0)
			{
				foreach (QuestBase currentQuest in KingdomManager.questManager.CurrentQuests)
				{
					for (int i = 0; i < 3; i++)
					{
						if (currentQuest.GetType() == classQuests[i])
						{
							iconOffsets[i] -= 4;
							challengeQuests[i] = currentQuest;
							challengeTexts[i] = currentQuest.Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_ClickToPlay");
						}
					}
				}
				for (int j = 0; j < 3; j++)
				{
					if (challengeQuests[j] == null)
					{
						// Challenges that are not running get a fresh instance built from their
						// type, so the hint text and the click event have a quest object.
						challengeQuests[j] = (QuestBase)InstanceBuilder.Build(classQuests[j]);
						challengeTexts[j] = TextManager.getTextManager().GetText("ClassChallenge_Unavailable") + "\n" + challengeQuests[j].Hint;
					}
					if (KingdomManager.questManager.CompleteQuests.Contains(classQuests[j]))
					{
						iconOffsets[j] -= 4;
						challengeComplete[j] = true;
						// Completed challenges have their reward set to 0 and their completion
						// events cleared, so setting one again through the click event grants
						// nothing.
						challengeQuests[j].Reward = 0;
						challengeQuests[j].ClearCompletionEvents();
						challengeTexts[j] = challengeQuests[j].Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_Complete");
					}
				}
				ButtonBase[] challengeButtons = new ButtonBase[3];
				for (int k = 0; k < 3; k++)
				{
					SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(63488 | iconOffsets[k], 1f, 1f);
					challengeButtons[k] = ButtonBase.CreateNew(1f, 1f, spriteFromNumber, null, null);
					if (challengeComplete[k])
					{
						SpriteBase completeMark = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(63491, 1f, 1f);
						challengeButtons[k].AddChild(completeMark);
						completeMark.transform.localPosition = new Vector3(1f / 6f, 1f / 6f, -0.01f);
					}
					AddChild(challengeButtons[k]);
					challengeButtons[k].Visible = true;
					challengeButtons[k].ToolTip = TextManager.getTextManager().GetText("ClassChallenge_" + (k + 1)) + "\n" + challengeTexts[k];
					// Only active or completed challenges (offset below 4) are clickable, and only
					// while the kingdom is in the Building state.
					if (iconOffsets[k] < 4 && KingdomManager.kingdom.CurrentState == KingdomState.Building)
					{
						challengeButtons[k].AddEvent(MouseEventType.mouseRelease, typeof(SetQuestEvent), challengeQuests[k], challengeQuests[k].Name);
						challengeButtons[k].AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), parent);
						challengeButtons[k].AddEvent(MouseEventType.mouseRelease, typeof(HideExtraInfoEvent));
					}
				}
				// Column centre is num * Width / (class count + 1); for example, a width of 8 with
				// 3 classes puts the centres at 2, 4 and 6. Challenge 3 sits lowest at y 0.3,
				// challenges 2 and 1 stack above it with 0.1 gaps, and the class button goes 0.2
				// above challenge 1.
				challengeButtons[2].transform.localPosition = new Vector3(num * (Width / (parent.Building.PossibleClassTypes.Count + 1)) - challengeButtons[2].Width / 2f, 0.3f, -0.2f);
				challengeButtons[1].transform.localPosition = new Vector3(challengeButtons[2].transform.localPosition.x, challengeButtons[2].transform.localPosition.y + challengeButtons[2].Height + 0.1f, -0.2f);
				challengeButtons[0].transform.localPosition = new Vector3(challengeButtons[2].transform.localPosition.x, challengeButtons[1].transform.localPosition.y + challengeButtons[1].Height + 0.1f, -0.2f);
				prepOverlayButton.transform.localPosition = new Vector3(num * (Width / (parent.Building.PossibleClassTypes.Count + 1)) - prepOverlayButton.Width / 2f, challengeButtons[0].transform.localPosition.y + challengeButtons[0].Height + 0.2f, -0.2f);
			}
			else
			{
				// Classes without challenge quests place their button at y 0.5 instead.
				prepOverlayButton.transform.localPosition = new Vector3(num * (Width / (parent.Building.PossibleClassTypes.Count + 1)) - prepOverlayButton.Width / 2f, 0.5f, -0.2f);
			}
			prepOverlayButton.MouseOver();
			prepOverlayButton.MouseOut();
		}
		// Header placement uses the first class button, so at least one possible class type is
		// required; the background height then follows from the title's y.
		headerSprite.transform.localPosition = new Vector3(Width / 2f - headerSprite.Width / 2f, classButtons[0].transform.localPosition.y + classButtons[0].Height + 0.4f, -0.1f);
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, headerSprite.transform.localPosition.y + headerSprite.Height - 14f / 60f, -0.15f);
		SpriteBase a = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f, 1);
		SetBackground(a);
		base.PopulatePanel();
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		titleText.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
