/*
 * Shows the codex quest log and, during a dungeon run, a grid of the accolade badges available to
 * the profile. PopulatePanel creates the headers and, only when inGame is set, the badge icons
 * with their status marks, so CreateNew must assign inGame before calling it. RefreshPanel
 * destroys the quest texts and status sprites from the previous call. It then rebuilds them from
 * the run's quest manager or the kingdom's, stacking each shown quest's name and detail downward
 * from the header. A quest whose detail would extend below y 0 has its texts destroyed instead of
 * kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexQuestPanel : CodexBasePanel
{
	public TextMeshBase lblQuests;
	public TextMeshBase lblBadges;
	/// <summary>
	/// These three lists are rebuilt by every RefreshPanel: their objects are destroyed and the
	/// lists cleared before new quests are added.
	/// </summary>
	public List<TextMeshBase> questTextList;
	public List<TextMeshBase> questDetailTextList;
	public List<SpriteBase> questStatusSprite;

	/// <summary>
	/// Filled once in PopulatePanel, and only in a run. badgeHolder parents them so the whole grid
	/// moves as one.
	/// </summary>
	public List<ButtonBase> badgeButtons;
	public List<TextMeshBase> badgeText;
	public DDGameObject badgeHolder;

	public bool inGame;

	public static CodexQuestPanel CreateNew(bool _inGame, float _width)
	{
		GameObject holdingObject = new GameObject();
		CodexQuestPanel panel = (CodexQuestPanel)holdingObject.AddComponent(typeof(CodexQuestPanel));

		panel.inGame = _inGame;
		panel.Width = _width;

        panel.PopulatePanel();
        panel.RefreshPanel();

        return panel;
	}

    protected override void PopulatePanel()
    {
        Color normalisedMaroon = new Color(0.24f, 0.12f, 0f);

        lblQuests = TextMeshBase.CreateNew("fonts/DDcalli_32");
        this.AddChild(lblQuests);
        lblQuests.Text = textManager.GetText("Codex_Header_Quests");
        lblQuests.DefaultColor = normalisedMaroon;

		questTextList = new List<TextMeshBase>();
		questDetailTextList = new List<TextMeshBase>();
		questStatusSprite = new List<SpriteBase>();
		badgeButtons = new List<ButtonBase>();
		badgeText = new List<TextMeshBase>();

		lblBadges = TextMeshBase.CreateNew("fonts/DDcalli_32");
        this.AddChild(lblBadges);
        lblBadges.Text = textManager.GetText("Codex_Header_Badges");
        lblBadges.DefaultColor = normalisedMaroon;
		// The badge header starts hidden with LockVisibility set. Only the in-game branch below
		// makes it visible.
		lblBadges.LockVisibility = true;
		lblBadges.Visible = false;

		badgeHolder = DDGameObject.CreateNew();
		this.AddChild(badgeHolder);

		if (inGame)
		{
			// Atlas rectangles for the lost, earned and default badge marks. The default is the
			// starting choice below.
			Vector4 achievementIconLostPos = new Vector4(652, 351, 673, 372);
			Vector4 achievementIconEarnedPos = new Vector4(675, 349, 696, 370);
			Vector4 achievementIconTextureOffset = new Vector4(700, 351, 721, 372);


			ScoreHandler scoreHandler = (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler));

			AccoladesEnum gainedBadges = scoreHandler.gainedBadges;
			AccoladesEnum lostBadges = scoreHandler.lostBadges;

			lblBadges.Visible = true;

			Vector4 accoladeSpritePos;

			List<AccoladeBase> fullAccoladeList = KingdomObject.GetFullAccoladeList();
			int counter = 0;

			foreach (AccoladeBase accolade in fullAccoladeList)
			{
				// Only accolades whose flag bits overlap the profile's available set get a badge.
				// counter counts just those, so the grid has no gaps.
				if ((accolade.FlagEnum & InfoCarrier.GetInfoCarrier().AvailableAccolades) > 0)
				{
					ButtonBase badgeIcon = ButtonBase.CreateNew(1, 1, accolade.GetSprite());
					badgeHolder.AddChild(badgeIcon);
					badgeButtons.Add(badgeIcon);
					badgeIcon.ToolTip = accolade.Description;
					TextMeshBase badgeName = TextMeshBase.CreateNew("fonts/PortCred_16");
					badgeHolder.AddChild(badgeName);
					badgeText.Add(badgeName);
					badgeName.Width = Width - badgeIcon.Width;
					badgeName.DefaultColor = new Color(0.24f, 0.12f, 0f);
					badgeName.Text = accolade.Name;

					// The grid has two columns: even counters go at x 0 and odd ones at half the
					// width, with a new row every two badges. With an icon height of 1, badge 3
					// goes to x Width/2, y -1 - 1 × 1.1 = -2.1.
					badgeIcon.transform.localPosition = new Vector3((counter % 2) * (Width / 2), -badgeIcon.Height - (counter / 2)* (badgeIcon.Height + 0.1f), -0.2f);
					badgeName.transform.localPosition = new Vector3(badgeIcon.transform.localPosition.x + badgeIcon.Width + 0.1f, badgeIcon.transform.localPosition.y + badgeIcon.Height / 2f + badgeName.Height / 2f, -0.2f);
                    // This runs for every badge, so the holder ends raised by the last icon's
                    // depth. That puts the lowest row at panel y 0 with the grid above it, and
                    // RefreshPanel places the badge header above the holder.
                    badgeHolder.transform.localPosition = new Vector3(0, -badgeIcon.transform.localPosition.y, 0);
					accoladeSpritePos = achievementIconTextureOffset;

					// Lost is tested last, so a flag present in both sets shows the lost mark.
					if ((gainedBadges & accolade.FlagEnum) > 0)
					{
						accoladeSpritePos = achievementIconEarnedPos;
					}

					if ((lostBadges & accolade.FlagEnum) > 0)
					{
						accoladeSpritePos = achievementIconLostPos;
					}

					SpriteBase accoladeShine = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", accoladeSpritePos, 0.7f, 0.7f);

					// Badges not in the profile's victory set are drawn at 20% opacity.
					if ((accolade.FlagEnum & InfoCarrier.GetInfoCarrier().VictoryAccolades) == 0)
					{
						badgeIcon.Color = new Color(1.0f, 1.0f, 1.0f, 0.2f);
					}
					badgeIcon.AddChild(accoladeShine);
					// The mark is a child of the icon, offset up and left to sit near its top-left
					// corner.
					accoladeShine.transform.localPosition = new Vector3(-accoladeShine.Width / 3f, badgeIcon.Height - accoladeShine.Height /1.5f, -0.1f);

					counter++;
				}
			}
		}
    }
		
	public override void PlayerInteract()
	{

	}
		
	public override void RefreshPanel()
	{
        Color normalisedMaroon = new Color(0.24f, 0.12f, 0f);
        Height = 15f;

		base.RefreshPanel();

		lblQuests.transform.localPosition = new Vector3(Width/2f - lblQuests.Width/2f, Height, -0.1f);
        // This relies on the holder position set in PopulatePanel. Outside a run the holder stays
        // at 0, so the hidden header sits just above the origin.
        lblBadges.transform.localPosition = new Vector3(Width / 2f - lblBadges.Width / 2f, badgeHolder.transform.localPosition.y + 0.2f + lblBadges.Height, -0.1f);

        List<QuestBase> questlist;

		if (inGame)
		{
			questlist = GameManager.questManager.CurrentQuests;
		}
		else
		{
			questlist = KingdomManager.questManager.CurrentQuests;
		}

		// Old quest objects are destroyed before new ones are built, so repeated refreshes do not
		// accumulate children.
		foreach (TextMeshBase text in questTextList)
		{
			text.Destroy();
		}

		questTextList.Clear();

		foreach (TextMeshBase text in questDetailTextList)
		{
			text.Destroy();
		}

		questDetailTextList.Clear();

		foreach (SpriteBase sprite in questStatusSprite)
		{
			sprite.Destroy();
		}

		questStatusSprite.Clear();

		// previousText anchors the next header. Each shown quest moves it to its own detail text.
		TextMeshBase previousText = lblQuests;

		foreach (QuestBase quest in questlist)
		{
			bool showThisQuest = true;

			if (inGame)
			{
				// In a run, a non-empty race or class list restricts the quest to players of
				// exactly those types. An empty list places no limit.
				if (quest.raceList.Count > 0 && !quest.raceList.Contains(GameManager.player.Race.GetType()))
				{
					showThisQuest = false;
				}

				if (quest.classList.Count > 0 && !quest.classList.Contains(GameManager.player.Class.GetType()))
				{
					showThisQuest = false;
				}
			}

			if (!quest.Hidden && showThisQuest)
			{
				// Only the text after the last newline is shown. With no newline, LastIndexOf
				// returns -1, so the whole description is kept; for a two-line description only
				// the second line appears.
				string questDetails = quest.Description.Substring(quest.Description.LastIndexOf('\n') + 1);

				// Random quests replace that text with a formatted summary. The dungeon, the first
				// listed race, the first listed class, and the accolade's name and description
				// fill the five placeholders in that order.
				if (quest.GetType() == typeof(RandomQuest))
				{
					string dungeonString = textManager.GetText("Codex_Quests_thisDungeon");

					if (!inGame)
					{
						// Outside a run the generic dungeon text is replaced by the name of a
						// kingdom building with the quest's dungeon type. If several buildings
						// match, the last one wins.
						foreach (DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
						{
							if (building.DungeonType == quest.Dungeon)
							{
								dungeonString = building.Name;
							}
						}
					}

					string classString = string.Empty;
					string raceString = string.Empty;

					AccoladeBase questAchievementn = (AccoladeBase)InstanceBuilder.Build(quest.Accolade);

					if (quest.raceList.Count > 0)
					{
						PlayerRace race = (PlayerRace)InstanceBuilder.Build(quest.raceList[0], new object[] { false });
						raceString = race.Name;
					}

					if (quest.classList.Count > 0)
					{
						PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(quest.classList[0]);
						classString = playerClass.Name;
					}

					questDetails = string.Format(textManager.GetText("Codex_Quests_PQI_placeholder"), dungeonString, raceString, classString, questAchievementn.Name, questAchievementn.Description);
				}

				TextMeshBase questHeader = TextMeshBase.CreateNew("fonts/PortCred_16");
				this.AddChild(questHeader);
				questHeader.Width = Width - 0.4f;
				questHeader.Text = quest.Name;
				questHeader.DefaultColor = normalisedMaroon;
				questHeader.transform.localPosition = new Vector3(0.2f, previousText.transform.localPosition.y - previousText.Height - 0.2f, -0.1f);

				previousText = questHeader;
				questTextList.Add(questHeader);

				TextMeshBase questDetail = TextMeshBase.CreateNew("fonts/Arial 24");
				this.AddChild(questDetail);
				questDetail.Width = Width - 0.6f;
				questDetail.Text = questDetails;
				questDetail.DefaultColor = normalisedMaroon;
				questDetail.transform.localPosition = new Vector3(0.4f, questHeader.transform.localPosition.y - questHeader.Height - 0.1f, -0.1f);

				previousText = questDetail;
                questHeader.NormalisePosition();
                questDetail.NormalisePosition();

                if (inGame)
				{
					Vector4 questIconLostPos = new Vector4(652, 350, 673, 371);
					Vector4 questIconEarnedPos = new Vector4(676, 350, 697, 371);
					Vector4 questIconTextureOffset = new Vector4(700, 350, 721, 371);

					Vector4 questSpritePos = questIconTextureOffset;

					// Complete is checked after failed, so a quest flagged as both shows the
					// earned mark.
					if (quest.FailedThisRun)
					{
						questSpritePos = questIconLostPos;
					}

                    if (quest.Complete)
					{
						questSpritePos = questIconEarnedPos;
					}

					SpriteBase questStatus = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", questSpritePos, 0.7f, 0.7f);
					this.AddChild(questStatus);
					// The status mark sits 0.2 to the right of the header's width, centred
					// vertically on the header line.
					questStatus.transform.localPosition = new Vector3(questHeader.transform.localPosition.x + questHeader.Width + 0.2f, questHeader.transform.localPosition.y - questHeader.Height / 2f - questStatus.Height / 2f, -0.1f);
					questStatusSprite.Add(questStatus);
				}
				// If the detail's bottom edge falls below the panel's y 0 it does not fit, so both
				// texts are destroyed.
				if (questDetail.transform.localPosition.y - questDetail.Height < 0f)
				{
					questHeader.Destroy();
					questDetail.Destroy();
				}
				else
				{
					questDetailTextList.Add(questDetail);
					questTextList.Add(questHeader);
				}
			}
		}

		Visible = true;

		ClearBackground();
	}

}
