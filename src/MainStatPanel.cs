/*
 * Builds the end-of-run score screen. CreateNew attaches the panel to a new GameObject, stores the
 * run's ScoreData, calls PopulatePanel, then makes the panel visible and refreshes it.
 * PopulatePanel lays out a paper background and a heading chosen from the survival and victory
 * flags. Below that it stacks three large boxes down the left side, for general stats,
 * regeneration and experience, each holding small labelled value boxes or tile bars. While
 * building, it logs the heading through a SaveStatEvent and derives the average and maximum level
 * difference from the activity list.
 */
using UnityEngine;

//Panel that displays the statistics of a finished dungeon run
public class MainStatPanel : InfoPanelBase
{

    /// <summary>
    /// Run results read throughout PopulatePanel. Only CreateNew assigns it, and PopulatePanel
    /// reads it without a null check, so it must be set before population runs.
    /// </summary>
    private ScoreData scoreData;

    public MainStatPanel() {

    }

    /// <summary>
    /// Runs the base setup first and then sets RemoveOn to Never, so this value wins over anything
    /// the base assigned.
    /// </summary>
    protected override void SetupDDGameObject() {
        base.SetupDDGameObject();

		RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Order matters here. scoreData must be assigned before PopulatePanel, because population
    /// reads it at once. Visibility is switched on and RefreshPanel is called only after every
    /// child exists.
    /// </summary>
    public static MainStatPanel CreateNew(ScoreData _scoreData) {
        GameObject spellContainer = new GameObject();
        MainStatPanel newInfoPanel = (MainStatPanel)spellContainer.AddComponent(typeof(MainStatPanel));

        newInfoPanel.scoreData = _scoreData;

        newInfoPanel.PopulatePanel();
        newInfoPanel.Visible = true;
        newInfoPanel.RefreshPanel();

        return newInfoPanel;
    }

    protected override void PopulatePanel() {
		// Two text colours: a dark brown for the values printed inside the small boxes, and a pale
		// cream, given as byte values over 255, for labels and headings.
		Color brownText = new Color(0.24f, 0.12f, 0f);
        Color defaultText = new Color(255f / 255f, 238f / 255f, 221f / 255f);

		// The paper background is 21.333334 by 14.5 units. The heading text is given the same
		// width, and the overlay below is created at the paper's width and height.
		SpriteBase paperBackground = SpriteLoader.GetSpriteLoader().CreatePaperSprite(21.333334f, 14.5f, 3);

		SetBackground(paperBackground);

		// A bordered overlay the same size as the paper, shifted 0.2 right and 0.2 down, with a z
		// of 0.1 where every other child uses a negative z.
		SpriteBase miniHeaderSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(645f, 192f, 723f, 270f), paperBackground.Width, paperBackground.Height, 26, 26, false);
		AddChild(miniHeaderSprite);
		
        miniHeaderSprite.transform.localPosition = new Vector3(0.2f, -0.2f, 0.1f);

		string line;
        Vector4 headerTile;
        // Picks the heading text key and header sprite. A run without survival is a defeat
        // whatever the victory flag says, a survived run without victory is a retreat, and only a
        // survived, victorious run gets the victory heading. All three format the same dungeon,
        // race and class names from InfoCarrier.
        if (!scoreData.survival) {
            line = string.Format(textManager.GetText("Score_Heading_Defeat"), InfoCarrier.GetInfoCarrier().DungeonName, InfoCarrier.GetInfoCarrier().RaceName, InfoCarrier.GetInfoCarrier().ClassName);
            headerTile = new Vector4(2f, 2f, 636f, 65f);
        } else if (!scoreData.victory) {
            line = string.Format(textManager.GetText("Score_Heading_Retreat"), InfoCarrier.GetInfoCarrier().DungeonName, InfoCarrier.GetInfoCarrier().RaceName, InfoCarrier.GetInfoCarrier().ClassName);
            headerTile = new Vector4(2f, 134f, 636f, 197f);
        } else {
            line = string.Format(textManager.GetText("Score_Heading_Victory"), InfoCarrier.GetInfoCarrier().DungeonName, InfoCarrier.GetInfoCarrier().RaceName, InfoCarrier.GetInfoCarrier().ClassName);
            headerTile = new Vector4(2f, 68f, 636f, 131f);
        }
        SpriteBase headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", headerTile, 21.133333f, 2.1f);

        AddChild(headerSprite);

		// Anchors the header flush with the top edge by subtracting its height from the panel's
		// Height. Later boxes are placed downward from this top edge.
		headerSprite.transform.localPosition = new Vector3(0, Height - headerSprite.Height, -0.09f);
			
		TextMeshBase textMesh = TextMeshBase.CreateNew("fonts/DDcalli_18");
			
		AddChild(textMesh);

		textMesh.DefaultColor = defaultText;
        // The heading spans the full paper width and starts 2.6666667 in from the left and 0.75
        // below the top.
        textMesh.Width = 21.333334f;

		textMesh.Text = line;

        textMesh.transform.localPosition = new Vector3(2.6666667f, Height - 0.75f, -0.1f);

        // Logs the formatted heading under RunEnd each time PopulatePanel runs.
        EventManager.AddEvent(new SaveStatEvent("RunEnd", line));

		// Inset of the small value boxes from the edges of their parent box, used on x and, for
		// the bottom row, on y.
		float buffer = 0.2f;

		// First of three large boxes stacked down the left side at x 2.6666667. Its top sits
		// 1.7333333 below the panel top, leaving room for the header. Four small boxes inside its
		// corners hold time, damage, attacks and mana spent.
		SpriteBase timeSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 5.0666666f, 4.133333f, 12, 12, 26, 26);
		AddChild(timeSprite);

		timeSprite.transform.localPosition = new Vector3(2.6666667f, Height - timeSprite.Height - 1.7333333f, -0.05f);

		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_18");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Stats");
		
		AddChild(textMesh);
		
		// Section titles sit 0.3 in from the box's left edge and 0.25 below its top. They read the
		// box's position, but they are children of the panel, not of the box.
		textMesh.transform.localPosition = new Vector3(timeSprite.transform.localPosition.x + 0.3f, timeSprite.transform.localPosition.y + timeSprite.Height - 0.25f, -0.1f);

		SpriteBase time2Sprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		timeSprite.AddChild(time2Sprite);
		
		// Top-left small box: x is the buffer, and its top sits 0.8 below the large box's top,
		// under the section title. Each small box shows a centred label near its top and a brown
		// value near its bottom.
		time2Sprite.transform.localPosition = new Vector3(buffer, timeSprite.Height - time2Sprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Time");
		
		time2Sprite.AddChild(textMesh);
		
		// Centring subtracts half of textMesh.Width, which is read after Text is assigned, so the
		// text must be set before the position is computed.
		textMesh.transform.localPosition = new Vector3(time2Sprite.Width / 2f - textMesh.Width / 2, time2Sprite.Height - 0.25f, -0.1f);

		// Minutes are playTime divided by 60, and seconds are what is left after removing whole
		// minutes, padded to two digits. With an integer playTime of 125 this gives 2 and 5, shown
		// as 2:05.
		string timeString = (scoreData.playTime / 60) + ":" + (string.Format("{0:00}", scoreData.playTime - (scoreData.playTime / 60) * 60));

		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		time2Sprite.AddChild(textMesh);

		textMesh.Text = timeString;
		
		// Placing the value at its own height plus 0.15 keeps it near the bottom of the box, below
		// the label.
		textMesh.transform.localPosition = new Vector3(time2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase damageSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		timeSprite.AddChild(damageSprite);
		
		// Top-right small box: its right edge is one buffer in from the large box's right edge.
		damageSprite.transform.localPosition = new Vector3(timeSprite.Width - damageSprite.Width - buffer, timeSprite.Height - damageSprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Damage");
		
		damageSprite.AddChild(textMesh);
		
		// Centring reads time2Sprite's size, which equals damageSprite's because both are created
		// at 2.3333333 by 1.6.
		textMesh.transform.localPosition = new Vector3(time2Sprite.Width / 2f - textMesh.Width / 2, time2Sprite.Height - 0.25f, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		damageSprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.totalDamageDealt.ToString();
		
		textMesh.transform.localPosition = new Vector3(time2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase attacksSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		timeSprite.AddChild(attacksSprite);
		
		// Bottom-left box: the buffer is used for both x and y.
		attacksSprite.transform.localPosition = new Vector3(buffer, buffer, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Attacks");
		
		attacksSprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(attacksSprite.Width / 2f - textMesh.Width / 2, attacksSprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		attacksSprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.numAttacks.ToString();
		
		textMesh.transform.localPosition = new Vector3(attacksSprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase manaSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		timeSprite.AddChild(manaSprite);
		
		// Bottom-right box, mirroring the damage box along the bottom edge.
		manaSprite.transform.localPosition = new Vector3(timeSprite.Width - manaSprite.Width - buffer, buffer, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Mana");
		
		manaSprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(manaSprite.Width / 2f - textMesh.Width / 2, manaSprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		manaSprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.numManaSpend.ToString();
		
		textMesh.transform.localPosition = new Vector3(manaSprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);



		// Second large box, placed directly under the stats box by subtracting its own height from
		// that box's y.
		SpriteBase regenSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 5.0666666f, 3.6666667f, 12, 12, 26, 26);
		AddChild(regenSprite);
		
		regenSprite.transform.localPosition = new Vector3(2.6666667f, timeSprite.transform.localPosition.y - regenSprite.Height, -0.05f);

		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_18");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Regen");
		
		AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(regenSprite.transform.localPosition.x + 0.3f, regenSprite.transform.localPosition.y + regenSprite.Height - 0.25f, -0.1f);

		// The right-hand box under the regen section reuses the ScoreScreen_Mana label and shows
		// manaRegen. The left-hand box shows healthRegen.
		SpriteBase regen2Sprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		regenSprite.AddChild(regen2Sprite);
		
		regen2Sprite.transform.localPosition = new Vector3(regenSprite.Width - regen2Sprite.Width - buffer, regenSprite.Height - regen2Sprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Mana");
		
		regen2Sprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(regen2Sprite.Width / 2f - textMesh.Width / 2, regen2Sprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		regen2Sprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.manaRegen.ToString();
		
		textMesh.transform.localPosition = new Vector3(regen2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase health2Sprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		regenSprite.AddChild(health2Sprite);
		
		health2Sprite.transform.localPosition = new Vector3(buffer, regenSprite.Height - health2Sprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Health");
		
		health2Sprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(health2Sprite.Width / 2f - textMesh.Width / 2, health2Sprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		health2Sprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.healthRegen.ToString();
		
		textMesh.transform.localPosition = new Vector3(health2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		// Bar colours: red for health tiles, blue for mana tiles, and dark gray passed as the
		// inactive colour of both bars.
		Color healthTileRight = new Color(207f / 255f, 0f, 0f, 1f);

		Color manaTileRight = new Color(0f, 76f / 255f, 1f, 1f);

		Color tileInactive = new Color(44f / 255f, 44f / 255f, 44f / 255f, 1f);


		// The bar is built over used plus wasted tiles, with the used count as the second
		// argument, and CurrentValue is set to the same count after creation. With 30 used and 10
		// wasted tiles this passes 40 and 30.
		StatBarDisplay healthTiles = StatBarDisplay.CreateNew(scoreData.healthTiles + scoreData.healthTilesWasted, scoreData.healthTiles, 4.3333335f, 0.33333334f, tileInactive, healthTileRight, healthTileRight, false, false, false);
		regenSprite.AddChild(healthTiles);

		// Sits just under the health regen box, 0.35 in from the regen box's left edge.
		healthTiles.transform.localPosition = new Vector3(0.35f, health2Sprite.transform.localPosition.y - healthTiles.Height, -0.1f);

		healthTiles.CurrentValue = scoreData.healthTiles;

		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
		healthTiles.AddChild(textMesh);

		textMesh.Text = scoreData.healthTiles.ToString();

		// The used count goes at the bar's left end. The wasted count, right-aligned by
		// subtracting its width, goes at the right end. Both rest at the top of the bar.
		textMesh.transform.localPosition = new Vector3(0.033333335f, healthTiles.Height, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
		healthTiles.AddChild(textMesh);

		textMesh.Text = scoreData.healthTilesWasted.ToString();

		textMesh.transform.localPosition = new Vector3(healthTiles.Width - textMesh.Width - 0.033333335f, healthTiles.Height, -0.1f);

		StatBarDisplay manaTiles = StatBarDisplay.CreateNew(scoreData.manaTiles + scoreData.manaTilesWasted, scoreData.manaTiles, 4.3333335f, 0.33333334f, tileInactive, manaTileRight, manaTileRight, false, false, false);
		regenSprite.AddChild(manaTiles);
		
		// Stacked one bar height below the health bar. The height read is the health bar's, and
		// both bars are 0.33333334 tall.
		manaTiles.transform.localPosition = new Vector3(0.35f, healthTiles.transform.localPosition.y - healthTiles.Height, -0.1f);
		
		manaTiles.CurrentValue = scoreData.manaTiles;

		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
		manaTiles.AddChild(textMesh);
		
		textMesh.Text = scoreData.manaTiles.ToString();
		
		textMesh.transform.localPosition = new Vector3(0.033333335f, manaTiles.Height, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
		manaTiles.AddChild(textMesh);
		
		textMesh.Text = scoreData.manaTilesWasted.ToString();
		
		textMesh.transform.localPosition = new Vector3(manaTiles.Width - textMesh.Width - 0.033333335f, manaTiles.Height, -0.1f);

		// A small swatch in the inactive tile colour, with the word wasted placed 0.2 to its left.
		// Its right edge lines up with the bars' right end, and it sits just under the mana bar.
		SpriteBase wastedSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.2f, 0.3f, false);
        regenSprite.AddChild(wastedSprite);

        wastedSprite.SetColor(tileInactive);
        wastedSprite.transform.localPosition = new Vector3(0.35f + healthTiles.Width - wastedSprite.Width, manaTiles.transform.localPosition.y - wastedSprite.Height - 0.033333335f, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
        regenSprite.AddChild(textMesh);
        textMesh.DefaultColor = brownText;
		textMesh.Text = "wasted";
		textMesh.transform.localPosition = new Vector3(wastedSprite.transform.localPosition.x - textMesh.Width - 0.2f, manaTiles.transform.localPosition.y - 0.033333335f, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/Harmony");
        regenSprite.AddChild(textMesh);
        textMesh.DefaultColor = brownText;
		textMesh.Text = "^ tiles ^";
		// Left-side caption under the bars.
		textMesh.transform.localPosition = new Vector3(0.4f, manaTiles.transform.localPosition.y - 0.033333335f, -0.1f);

		// Third large box, placed directly under the regen box. It holds the XP values, an XP bar
		// and the level difference figures computed below.
		SpriteBase xpSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 5.0666666f, 4.6666665f, 12, 12, 26, 26);
		AddChild(xpSprite);
		
		xpSprite.transform.localPosition = new Vector3(2.6666667f, regenSprite.transform.localPosition.y - xpSprite.Height, -0.05f);

		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_18");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Exp");
		
		AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(xpSprite.transform.localPosition.x + 0.3f, xpSprite.transform.localPosition.y + xpSprite.Height - 0.25f, -0.1f);



		// Calc stats

		int totals = 0;
		int numCounted = 0;
		int maxChallenge = 0;
		int currentChallenge = 0;
		float averageLevel;
		int currentLevel = 0;

        // Walks the activity list in order, keeping the player level from the latest entry with a
        // positive levelUp. currentLevel starts at 0, so enemies before any level-up entry are
        // compared against 0. The levelUp check runs before the enemy check, so a level-up in an
        // entry already applies to that entry's enemy.
        foreach (ActivityListStruct actStruct in scoreData.activityList) {
            if (actStruct.levelUp > 0) {
                currentLevel = actStruct.levelUp;
            }

            // Only entries with an enemy below level 11 and without NoExperienceEffect count.
            // Example: after a level-up to 3, enemies of level 5 and 2 give +2 and -1, so totals
            // is 1, numCounted is 2, the average is 0.5 and the maximum is 2.
            if (actStruct.enemy != null && actStruct.enemy.Level < 11) {
                if (!actStruct.enemy.Effects.CheckEffect(typeof(NoExperienceEffect))) {
                    currentChallenge = actStruct.enemy.Level - currentLevel;
                    totals += currentChallenge;
                    ++numCounted;

                    // maxChallenge starts at 0, so when every counted enemy is below the player's
                    // level the maximum shown is 0, not the least negative difference.
                    if (currentChallenge > maxChallenge) {
                        maxChallenge = currentChallenge;
                    }
                }
            }
        }

        // Float division by a zero count yields NaN rather than throwing. The next check replaces
        // that with 0 when no enemy was counted.
        averageLevel = totals / (float)numCounted;

        if (numCounted == 0) {
            averageLevel = 0;
        }

		SpriteBase xp2Sprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		xpSprite.AddChild(xp2Sprite);
		
		xp2Sprite.transform.localPosition = new Vector3(buffer, xpSprite.Height - xp2Sprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_XP");
		
		xp2Sprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(xp2Sprite.Width / 2f - textMesh.Width / 2, xp2Sprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		xp2Sprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.totalXP.ToString();
		
		textMesh.transform.localPosition = new Vector3(xp2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase bonus2Sprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 2.3333333f, 1.6f, 12, 12, 26, 26);
		xpSprite.AddChild(bonus2Sprite);
		
		bonus2Sprite.transform.localPosition = new Vector3(xpSprite.Width - bonus2Sprite.Width - buffer, xpSprite.Height - bonus2Sprite.Height - 0.8f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Bonus");
		
		bonus2Sprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(bonus2Sprite.Width / 2f - textMesh.Width / 2, bonus2Sprite.Height - 0.25f, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		bonus2Sprite.AddChild(textMesh);
		
		textMesh.Text = scoreData.bonusXP.ToString();
		
		textMesh.transform.localPosition = new Vector3(bonus2Sprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		Color healthTileXp = new Color(0f, 0.5f, 0f, 1f);

		Color manaTileXp = new Color(0f, 1f, 0f, 1f);

		// The XP bar spans totalXP, with totalXP minus bonusXP as its current amount. The darker
		// green goes in the two active colour slots and the brighter green in the slot the tile
		// bars gave the gray. With 500 total and 100 bonus it passes 500 and 400.
		StatBarDisplay xpTiles = StatBarDisplay.CreateNew(scoreData.totalXP, scoreData.totalXP - scoreData.bonusXP, 4.3333335f, 0.33333334f, manaTileXp, healthTileXp, healthTileXp, false, false, false);
		xpSprite.AddChild(xpTiles);
		
		// Placed under the XP box's left value box with an extra 0.1 gap. It subtracts
		// healthTiles.Height, which matches this bar's 0.33333334 height.
		xpTiles.transform.localPosition = new Vector3(0.35f, xp2Sprite.transform.localPosition.y - healthTiles.Height - 0.1f, -0.1f);
		
		xpTiles.CurrentValue = scoreData.totalXP - scoreData.bonusXP;

		SpriteBase classIconSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(848f, 179f, 886f, 221f), 1.2666667f, 1.4f);
		xpSprite.AddChild(classIconSprite);

		// Centred horizontally in the XP box, 0.32 from its bottom. The average and maximum boxes
		// are placed against its sides.
		classIconSprite.transform.localPosition = new Vector3(xpSprite.Width / 2f - classIconSprite.Width / 2, 0.32f, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.Alignment = DDTextAlignment.centre;
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = "lvl\ndiff";
		
		classIconSprite.AddChild(textMesh);

		// Centre alignment is set on this mesh, and its x is the icon's midpoint rather than the
		// midpoint minus half the text width.
		textMesh.transform.localPosition = new Vector3(classIconSprite.Width / 2, classIconSprite.Height - 0.3f, -0.1f);

		SpriteBase avgSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 1.5666667f, 1.6f, 12, 12, 26, 26);
		xpSprite.AddChild(avgSprite);
		
		// Sits left of the icon, overlapping it by 0.1, along the bottom buffer line.
		avgSprite.transform.localPosition = new Vector3(classIconSprite.transform.localPosition.x - avgSprite.Width + 0.1f, buffer, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Avg");
		
		avgSprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(avgSprite.Width / 2f - textMesh.Width / 2, avgSprite.Height - 0.25f, -0.1f);

		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		avgSprite.AddChild(textMesh);

		// Shows up to two decimals and drops trailing zeros, so 0.5 reads 0.5 and 1.3333 reads
		// 1.33.
		textMesh.Text = string.Format("{0:0.##}", averageLevel);
		
		textMesh.transform.localPosition = new Vector3(avgSprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);

		SpriteBase maxSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 1.5666667f, 1.6f, 12, 12, 26, 26);
		xpSprite.AddChild(maxSprite);
		
		// Mirror of the average box on the icon's right, also overlapping it by 0.1.
		maxSprite.transform.localPosition = new Vector3(classIconSprite.transform.localPosition.x + classIconSprite.Width - 0.1f, buffer, -0.05f);
		
		textMesh = TextMeshBase.CreateNew("fonts/DDcalli_15");
		textMesh.DefaultColor = defaultText;
		
		textMesh.Text = textManager.GetText("ScoreScreen_Max");
		
		maxSprite.AddChild(textMesh);
		
		textMesh.transform.localPosition = new Vector3(maxSprite.Width / 2f - textMesh.Width / 2, maxSprite.Height - 0.25f, -0.1f);
		
		textMesh = TextMeshBase.CreateNew("fonts/PortCred_16");
		textMesh.DefaultColor = brownText;
		
		maxSprite.AddChild(textMesh);
		
		textMesh.Text = maxChallenge.ToString();
		
		textMesh.transform.localPosition = new Vector3(maxSprite.Width / 2f - textMesh.Width / 2, textMesh.Height + 0.15f, -0.1f);
	}

}
