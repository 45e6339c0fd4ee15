/*
 * Builds and keeps current a side panel for the run being set up: the target dungeon, race and
 * class, the active quest, the kingdom's preparations with their total gold cost, and an optional
 * item preview. CreateNew adds the component to a new GameObject, PopulatePanel builds every child
 * once, and RefreshPanel fills them from InfoCarrier and KingdomManager.kingdom. setState takes a
 * KingdomState, sets the section toggles and the play and cancel buttons, then calls RefreshPanel.
 * Buttons act by registering event types with argument arrays. RefreshPanel clears and
 * re-registers the events whose arguments depend on current choices, rebuilds every preparation
 * row, and rewrites kingdom.PreparationCost.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CurrentCharPanel : InfoPanelBase {

	/// <summary>
	/// Width of the paper backing. It is wider than Width (6.6666665) and shifted 0.33333334 left,
	/// so it spans x -0.333 to 7.0 and overhangs the panel by about a third of a unit on each side.
	/// </summary>
	protected float baseWidth = 7.3333335f;

	public PaperTextButton playButton;
	public PaperTextButton cancelButton;
	public ButtonBase prevRunButton;
	public ButtonBase randomRunButton;
	public ToggleButton mapButton;
	public ToggleButton raceClassButton;
	public ToggleButton prepsButton;
	public ToggleButton autoAdvanceButton;

	public TextMeshBase titleText;
	public TextMeshBase titleTextShadow;
	public TextMeshBase dungeonText_To;
	public TextMeshBase dungeonText;
	public TextMeshBase raceClassText_As;
	public TextMeshBase raceText;
	public TextMeshBase classText;
	public TextMeshBase prepText_With;
	public TextMeshBase prepText_Cost;
	public TextMeshBase prepText_Gold;
	public TextMeshBase autoAdvanceText;

	public TextMeshBase questText_For;
	public TextMeshBase questText;

	public SpriteBase raceLine, classLine, questLine, raceBox, raceImage, classBox, classImage;

	/// <summary>
	/// When non-null, RefreshPanel shows itemInfoPanel and builds a fresh ItemInfoPanel for this
	/// item inside it. When null, the preview is hidden.
	/// </summary>
	public InventoryItem item;
	/// <summary>
	/// Backing sprite for the item preview. It is created once in PopulatePanel and only its
	/// Visible flag changes afterwards.
	/// </summary>
	public DDGameObject itemInfoPanel;
	/// <summary>
	/// The ItemInfoPanel most recently built for item. RefreshPanel destroys it before building a
	/// replacement, so only one exists under itemInfoPanel at a time.
	/// </summary>
	public ItemInfoPanel itemInfoPanelAddition;

	// keep track of the kingdom preparations. Should match Kingdom.Preparations
	public Dictionary<BuildingBase, DDGameObject> prepDictionary;

	// how many preparations can we show
	protected int maxPreps = 9;

	// keep track of the prep lines we have made
	public List<SpriteBase> prepLinesList;

	/// <summary>
	/// Race and class types whose images were last drawn. RefreshPanel compares them with
	/// InfoCarrier's choices and rebuilds an image only when they differ. Both start null, so the
	/// first refresh with a choice draws it, and a choice that stays null draws nothing.
	/// </summary>
	public Type currentClass, currentRace;

	/// <summary>
	/// RemoveOn is set after the base setup runs, so Never overrides whatever the base assigns.
	/// </summary>
	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();

		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// PopulatePanel must run before RefreshPanel. The refresh dereferences fields that only
	/// PopulatePanel creates, such as dungeonText, prepDictionary and prepLinesList.
	/// </summary>
	public static CurrentCharPanel CreateNew() {
		GameObject obj = new GameObject();
		CurrentCharPanel infoPanel = (CurrentCharPanel)obj.AddComponent(typeof(CurrentCharPanel));
		
		infoPanel.PopulatePanel();
		infoPanel.RefreshPanel();
		
		return infoPanel;
	}
	
	/// <summary>
	/// Lays the panel out top to bottom. Almost every element is placed relative to the one above
	/// it, so changing one element's height or gap shifts everything below it. Needs
	/// KingdomManager.kingdom to exist, because it reads PreparationCost for the initial gold text.
	/// </summary>
	protected override void PopulatePanel() {

		// The dark colour is used for values and lines. The light colour is used for the small
		// labels ("To", "As", "With") and the cost label.
		Color textColorDark = new Color(0.24f, 0.12f, 0.0f);
		Color textColorLight = new Color(1.0f, 0.93333334f, 0.8666667f);


		ClearBackground();
		SpriteBase backSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 16.5f);
		backSprite.gameObject.AddComponent<BoxCollider>();
		AddChild(backSprite);
		backSprite.transform.localPosition = new Vector3(-0.33333334f, 0.0f, 0.1f);
		// Height must be set here, before the title is placed, because the title's y is derived
		// from it. The 16.5 matches the backing height.
		Height = 16.5f;
		Width = 6.6666665f;

		// Fixed spot in the parent's space. Nothing in this file moves the panel afterwards.
		transform.localPosition = new Vector3(20f, 2.5f, 0f);

		SpriteBase titleSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 223f, 407f, 273f), 7.0333333f, 1.7f);
		backSprite.AddChild(titleSprite);
		// Sits near the top of the backing: 16.5 - 1.3666667 = 15.1333.
		titleSprite.transform.localPosition = new Vector3(0f, backSprite.Height - 1.3666667f, -0.1f);

		SpriteBase titleTextSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 56f, 407f, 222f), 7.0333333f, 5.5666666f);
		backSprite.AddChild(titleTextSprite);
		titleTextSprite.transform.localPosition = new Vector3(0f, -0.16666667f, -0.1f);

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = Color.white;
		titleText.Text = textManager.GetText("AdvPerm_Permit");
		AddChild(titleText);
		// Centred horizontally: x = 3.3333 - textWidth / 2. The y of Height - 0.2 = 16.3 acts as
		// the text's top edge; the elements below subtract titleText.Height from it.
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, Height - 0.2f, -0.1f);

		titleTextShadow = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleTextShadow.DefaultColor = Color.black;
		titleTextShadow.Text = textManager.GetText("AdvPerm_Permit");
		AddChild(titleTextShadow);
		// Same string in black, offset a thirtieth of a unit right and down. Its z is 0.01 larger
		// than the title's; this panel otherwise uses more negative z for layers in front.
		titleTextShadow.transform.localPosition = titleText.transform.localPosition + new Vector3(0.033333335f, -0.033333335f, 0.01f);


		Vector4 butTopTex = new Vector4(202f, 1f, 230f, 55f);
		Vector4 butMidTex = new Vector4(231f, 1f, 259f, 55f);
		Vector4 butBotTex = new Vector4(260f, 1f, 288f, 55f);
		// Three texture rectangles are reused by all three section toggles. buttonWidth =
		// 6.6666665 + 0.1 = 6.7666665.
		float buttonWidth = Width + 0.1f;

		// Each ToggleButton gets its own four state sprites. A Unity transform has one parent, so
		// one sprite object cannot serve two buttons. The fourth sprite reuses the first
		// rectangle.
		SpriteBase mapTopSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex, buttonWidth, 1.8f, 12, 12, 26, 26);
		SpriteBase mapMidSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butMidTex, buttonWidth, 1.8f, 12, 12, 26, 26);
		SpriteBase mapBotSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butBotTex, buttonWidth, 1.8f, 12, 12, 26, 26);
		SpriteBase mapDisSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex, buttonWidth, 1.8f, 12, 12, 26, 26);
		
		mapButton = ToggleButton.CreateNew(buttonWidth, 1.8f, mapTopSprite, null, mapMidSprite, mapBotSprite, mapDisSprite);
		AddChild(mapButton);
		// Buttons are anchored at their bottom edge. With a width of 6.7667, x = 3.3333 - 3.3833 -
		// 0.2 = -0.25. The y stacks the button 0.3 below the title text.
		mapButton.transform.localPosition = new Vector3(Width / 2f - mapButton.Width / 2f - 0.2f, titleText.transform.localPosition.y - titleText.Height - 0.3f - mapButton.Height, -0.2f);
		mapButton.ButtonEnabled = true;
		// On release, auto-advance is switched off (false, false) and the kingdom moves to the Map
		// state. The race/class and preps buttons repeat this pair with their own states.
		mapButton.AddEvent(MouseEventType.mouseRelease, typeof(SetAutoAdvanceEvent), new object[2] { false, false });
		mapButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Map });


		dungeonText_To = TextMeshBase.CreateNew("fonts/DDcalli_18");
		dungeonText_To.DefaultColor = textColorLight;
		dungeonText_To.Text = textManager.GetText("AdvPerm_To");
		AddChild(dungeonText_To);
		// Placed inside the map button's top-left corner: 0.3 in from its left edge and 0.25 below
		// its top edge (y + Height).
		dungeonText_To.transform.localPosition = new Vector3(mapButton.transform.localPosition.x + 0.3f, mapButton.transform.localPosition.y + mapButton.Height - 0.25f, -0.3f);
		dungeonText = TextMeshBase.CreateNew("fonts/PortCred_16");
		dungeonText.DefaultColor = textColorLight;
		dungeonText.Text = string.Empty;
		AddChild(dungeonText);
		// Starts empty. RefreshPanel fills it with InfoCarrier's DungeonName. It sits 0.1 right of
		// the "To" label and slightly higher.
		dungeonText.transform.localPosition = new Vector3(dungeonText_To.transform.localPosition.x + dungeonText_To.Width + 0.1f, dungeonText_To.transform.localPosition.y + 0.05f, -0.3f);

		questText_For = TextMeshBase.CreateNew("fonts/DDcalli_18");
		questText_For.DefaultColor = textColorDark;
		questText_For.Text = textManager.GetText("AdvPerm_For");
		AddChild(questText_For);
		// The "For" label sits near the bottom of the map button, its top edge one text height
		// plus 0.2 above the button's bottom.
		questText_For.transform.localPosition = new Vector3(mapButton.transform.localPosition.x + 0.3f, mapButton.transform.localPosition.y + questText_For.Height + 0.2f, -0.3f);
		questText = TextMeshBase.CreateNew("fonts/PortCred_16");
		questText.DefaultColor = textColorDark;
		questText.Text = string.Empty;
		AddChild(questText);
		questText.transform.localPosition = new Vector3(questText_For.transform.localPosition.x + questText_For.Width + 0.1f, questText_For.transform.localPosition.y + 0.05f, -0.3f);

		// Underline for the quest name. It starts 0.1 right of the "For" label, which is 0.3 in
		// from the button edge, and is W - 0.7 - labelWidth long. Its right end therefore lands at
		// button.x + W - 0.3, 0.3 inside the button's right edge.
		questLine = SpriteLoader.GetSpriteLoader().CreateBlankSprite(mapButton.Width - 0.7f - questText_For.Width, 0.033333335f, false);
		AddChild(questLine);
		questLine.SetColor(textColorDark);
		questLine.transform.localPosition = new Vector3(questText_For.transform.localPosition.x + questText_For.Width + 0.1f, questText_For.transform.localPosition.y - questText_For.Height + 0.1f, -0.3f);


		Vector4 butTopTex2 = new Vector4(202f, 1f, 230f, 55f);
		Vector4 butMidTex2 = new Vector4(231f, 1f, 259f, 55f);
		Vector4 butBotTex2 = new Vector4(260f, 1f, 288f, 55f);

		SpriteBase raceClassTopSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex2, buttonWidth, 2.5f, 12, 12, 26, 26);
		SpriteBase raceClassMidSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butMidTex2, buttonWidth, 2.5f, 12, 12, 26, 26);
		SpriteBase raceClassBotSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butBotTex2, buttonWidth, 2.5f, 12, 12, 26, 26);
		SpriteBase raceClassDisSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex2, buttonWidth, 2.5f, 12, 12, 26, 26);

		raceClassButton = ToggleButton.CreateNew(buttonWidth, 2.5f, raceClassTopSprite, null, raceClassMidSprite, raceClassBotSprite, raceClassDisSprite);
		AddChild(raceClassButton);
		// Stacked directly under the map button with a 0.1 gap and the same horizontal centring.
		raceClassButton.transform.localPosition = new Vector3(Width / 2f - raceClassButton.Width / 2f - 0.2f, mapButton.transform.localPosition.y - raceClassButton.Height - 0.1f, -0.2f);
		raceClassButton.ButtonEnabled = true;
		raceClassButton.AddEvent(MouseEventType.mouseRelease, typeof(SetAutoAdvanceEvent), new object[2] { false, false });
		raceClassButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.RaceClassChoice });

		raceClassText_As = TextMeshBase.CreateNew("fonts/DDcalli_18");
		raceClassText_As.DefaultColor = textColorLight;
		raceClassText_As.Text = textManager.GetText("AdvPerm_As");
		AddChild(raceClassText_As);
		raceClassText_As.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + 0.3f, raceClassButton.transform.localPosition.y + raceClassButton.Height - 0.25f, -0.3f);


		raceText = TextMeshBase.CreateNew("fonts/PortCred_16");
		raceText.DefaultColor = textColorDark;
		raceText.Text = textManager.GetText("AdvPerm_Race");
		AddChild(raceText);
		// Starts at the button's horizontal centre. RefreshPanel recentres it by subtracting half
		// the text width once the real race name is set.
		raceText.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width / 2f, raceClassText_As.transform.localPosition.y - raceClassText_As.Height - 0.1f, -0.3f);

		// Race underline: W - 3.5 long, starting 1.5 in from the left, so it stops 2.0 short of
		// the right edge. The class underline below mirrors this, leaving 2.0 on the left and 1.5
		// on the right.
		raceLine = SpriteLoader.GetSpriteLoader().CreateBlankSprite(raceClassButton.Width - 3.5f, 0.033333335f, false);
		AddChild(raceLine);
		raceLine.SetColor(textColorDark);
		raceLine.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + 1.5f, raceText.transform.localPosition.y - raceText.Height + 0.1f, -0.3f);

		SpriteBase line = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(470f, 66f, 483f, 79f), 0.43333334f, 0.43333334f);
		raceLine.AddChild(line);
		// End cap on the right end of the race underline, vertically centred on the 0.0333-thick
		// line.
		line.transform.localPosition = new Vector3(raceLine.Width - 0.3f, -(line.Height / 2f) + 0.033333335f, 0f);

		// Square frame at the button's bottom-left corner. RefreshPanel parents the race image
		// into it.
		raceBox = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(485f, 1f, 532f, 49f), 1.5666667f, 1.5666667f);
		AddChild(raceBox);
		raceBox.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + 0.2f, raceClassButton.transform.localPosition.y + 0.1f, -0.3f);


		classText = TextMeshBase.CreateNew("fonts/PortCred_16");
		classText.DefaultColor = textColorDark;
		classText.Text = textManager.GetText("AdvPerm_Class");
		AddChild(classText);
		// Placed 0.1 below the race underline. Its x is recentred in RefreshPanel, as for
		// raceText.
		classText.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width / 2f, raceLine.transform.localPosition.y - 0.1f, -0.3f);

		classLine = SpriteLoader.GetSpriteLoader().CreateBlankSprite(raceClassButton.Width - 3.5f, 0.033333335f, false);
		AddChild(classLine);
		classLine.SetColor(textColorDark);
		classLine.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width - classLine.Width - 1.5f, classText.transform.localPosition.y - classText.Height + 0.1f, -0.3f);

		SpriteBase line2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(456f, 66f, 469f, 79f), 0.43333334f, 0.43333334f);
		classLine.AddChild(line2);
		// End cap at the left end of the class underline, mirroring the race line's right-end cap.
		line2.transform.localPosition = new Vector3(-0.3f, -(line2.Height / 2f) + 0.033333335f, 0f);

		// Square frame at the button's bottom-right corner, 0.2 in from the edge, where
		// RefreshPanel parents the class image.
		classBox = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(533f, 1f, 580f, 49f), 1.5666667f, 1.5666667f);
		AddChild(classBox);
		classBox.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width - 0.2f - classBox.Width, raceClassButton.transform.localPosition.y + 0.1f, -0.3f);



		// Tall enough for the "With" label, the nine prep lines spaced 0.7 apart, and the cost row
		// at the bottom.
		float prepsButtonHeight = 8.2f;

		Vector4 butTopTex3 = new Vector4(202f, 1f, 230f, 55f);
		Vector4 butMidTex3 = new Vector4(231f, 1f, 259f, 55f);
		Vector4 butBotTex3 = new Vector4(260f, 1f, 288f, 55f);

		SpriteBase prepsTopSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex3, buttonWidth, prepsButtonHeight, 12, 12, 26, 26);
		SpriteBase prepsMidSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butMidTex3, buttonWidth, prepsButtonHeight, 12, 12, 26, 26);
		SpriteBase prepsBotSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butBotTex3, buttonWidth, prepsButtonHeight, 12, 12, 26, 26);
		SpriteBase prepsDisSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", butTopTex3, buttonWidth, prepsButtonHeight, 12, 12, 26, 26);

		//preps text
		Vector4 prepTopTex = new Vector4(289f, 1f, 353f, 55f);
		Vector4 prepMidTex = new Vector4(354f, 1f, 418f, 55f);
		Vector4 prepBotTex = new Vector4(419f, 1f, 483f, 55f);

		SpriteBase prepTextTopSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", prepTopTex, buttonWidth, 2f, 12, 50, 26, 26);
		SpriteBase prepTextMidSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", prepMidTex, buttonWidth, 2f, 12, 50, 26, 26);
		SpriteBase prepTextBotSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", prepBotTex, buttonWidth, 2f, 12, 50, 26, 26);
		SpriteBase prepTextDisSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", prepTopTex, buttonWidth, 2f, 12, 50, 26, 26);

		// Each state sprite gets its own overlay child at its origin, so the overlay is present
		// whichever state sprite the button shows.
		prepsTopSprite.AddChild(prepTextTopSprite);
		prepTextTopSprite.transform.localPosition = new Vector3(0f, 0f, 0.001f);

		prepsMidSprite.AddChild(prepTextMidSprite);
		prepTextMidSprite.transform.localPosition = new Vector3(0f, 0f, 0.001f);

		prepsBotSprite.AddChild(prepTextBotSprite);
		prepTextBotSprite.transform.localPosition = new Vector3(0f, 0f, 0.001f);

		prepsDisSprite.AddChild(prepTextDisSprite);
		prepTextDisSprite.transform.localPosition = new Vector3(0f, 0f, 0.001f);

		prepsButton = ToggleButton.CreateNew(buttonWidth, prepsButtonHeight, prepsTopSprite, null, prepsMidSprite, prepsBotSprite, prepsDisSprite);
		AddChild(prepsButton);
		// Stacked under the race/class button with the same 0.1 gap.
		prepsButton.transform.localPosition = new Vector3(Width / 2f - prepsButton.Width / 2f - 0.2f, raceClassButton.transform.localPosition.y - prepsButton.Height - 0.1f, -0.2f);
		prepsButton.ButtonEnabled = true;
		prepsButton.AddEvent(MouseEventType.mouseRelease, typeof(SetAutoAdvanceEvent), new object[2] { false, false });
		prepsButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Preparation });
		// The click sound is registered as an event next to the state change, and the button's own
		// PlaySounds is turned off.
		prepsButton.AddEvent(MouseEventType.mouseRelease, typeof(AudioClickEvent), new object[1] { 0f });
		prepsButton.PlaySounds = false;

		prepText_With = TextMeshBase.CreateNew("fonts/DDcalli_18");
		prepText_With.DefaultColor = textColorLight;
		prepText_With.Text = textManager.GetText("AdvPerm_With");
		AddChild(prepText_With);
		prepText_With.transform.localPosition = new Vector3(prepsButton.transform.localPosition.x + 0.3f, prepsButton.transform.localPosition.y + prepsButton.Height - 0.25f, -0.3f);

		// prep text lines
		prepDictionary = new Dictionary<BuildingBase, DDGameObject>();
		// The capacity and the loop bound both come from maxPreps, so the list always holds
		// exactly maxPreps lines.
		prepLinesList = new List<SpriteBase>(maxPreps);
		for(int i = 0; i < maxPreps; i++) {
			SpriteBase line3 = SpriteLoader.GetSpriteLoader().CreateBlankSprite(prepsButton.Width - 0.7f, 0.033333335f, false);
			line3.SetColor(textColorDark);
			AddChild(line3);
			// Line i sits (i + 1) * 0.7 below the "With" label's bottom plus 0.1. For example, i =
			// 0 is 0.7 below and i = 8 is 6.3 below.
			line3.transform.localPosition = new Vector3(prepsButton.transform.localPosition.x + 0.3f, prepText_With.transform.localPosition.y - prepText_With.Height - 0.1f - (i + 1) * 0.70000005f, -0.3f);

			prepLinesList.Add(line3);
		}


		prepText_Cost = TextMeshBase.CreateNew("fonts/PortCred_16");
		prepText_Cost.DefaultColor = textColorLight;
		AddChild(prepText_Cost);
		// The text is assigned before positioning because the x below uses prepText_Cost.Width.
		// The label is right-aligned so it ends 1.6666666 plus the gold text's gap short of the
		// button's right edge.
		prepText_Cost.Text = TextManager.getTextManager().GetText("Kingdom_prepcost_display");
		prepText_Cost.transform.localPosition = new Vector3(prepsButton.transform.localPosition.x + prepsButton.Width - 1.6666666f - prepText_Cost.Width, prepsButton.transform.localPosition.y + prepText_Cost.Height + 0.15f, -0.3f);
		
		
		prepText_Gold = TextMeshBase.CreateNew("fonts/PortCred_16");
		prepText_Gold.DefaultColor = textColorDark;
		AddChild(prepText_Gold);
		// The gold amount sits 0.5 right of the cost label on the same row.
		prepText_Gold.transform.localPosition = new Vector3(prepText_Cost.transform.localPosition.x + prepText_Cost.Width + 0.5f, prepText_Cost.transform.localPosition.y, -0.3f);
		
		// Initial value only. RefreshPanel recomputes PreparationCost from the buildings and
		// overwrites this text.
		prepText_Gold.Text = KingdomManager.kingdom.PreparationCost.ToString();


		Vector4 buttonsTopTex = new Vector4(408f, 80f, 436, 108f);
		Vector4 buttonsCheckTex = new Vector4(438f, 80f, 466f, 108f);
		Vector4 buttonsHoverTex = new Vector4(468f, 80f, 496f, 108f);
		Vector4 buttonsDisabledTex = new Vector4(498f, 80f, 526f, 108f);
		// All small square buttons (auto-advance, previous run, random run) are 0.93333334 units
		// on each side.
		float buttonsWidth = 0.93333334f;


		// auto run stuff
		SpriteBase butTopSpriteAuto = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsTopTex, buttonsWidth, buttonsWidth);
		SpriteBase butCheckSpriteAuto = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsCheckTex, buttonsWidth, buttonsWidth);
		SpriteBase butHoverSpriteAuto = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsHoverTex, buttonsWidth, buttonsWidth);
		SpriteBase butMarkedHoverSpriteAuto = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsHoverTex, buttonsWidth, buttonsWidth);
		
		// Overlay drawn 0.01 in front (more negative z) of the auto-advance button's marked-hover
		// sprite.
		SpriteBase hover9 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(468f, 110f, 496f, 138f), buttonsWidth, buttonsWidth);
		butMarkedHoverSpriteAuto.AddChild(hover9);
		hover9.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		
		autoAdvanceButton = ToggleButton.CreateNew(buttonsWidth, buttonsWidth, butTopSpriteAuto, butMarkedHoverSpriteAuto, butCheckSpriteAuto, butHoverSpriteAuto);
		AddChild(autoAdvanceButton);
		// Left edge of the panel, directly under the preps button.
		autoAdvanceButton.transform.localPosition = new Vector3(0f, prepsButton.transform.localPosition.y - autoAdvanceButton.Height - 0.1f, -0.2f);
		autoAdvanceButton.ToolTip = TextManager.getTextManager().GetText("Setup_Tooltip_AutoAdvance");
		// Toggling on and toggling off both push the new setting with a second argument of true,
		// unlike the section buttons, which pass false. Both then refresh this panel and play a
		// click.
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOn, typeof(SetAutoAdvanceEvent), new object[2] {
			true, true
		});
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOn, typeof(UIRefreshPanelEvent), new object[1] {
			this
		});
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOn, typeof(AudioClickEvent), new object[1] {
			0f
		});
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOff, typeof(SetAutoAdvanceEvent), new object[2] {
			false, true
		});
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOff, typeof(UIRefreshPanelEvent), new object[1] {
			this
		});
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOff, typeof(AudioClickEvent), new object[1] {
			0f
		});

		
		autoAdvanceText = TextMeshBase.CreateNew("fonts/PortCred_16");
		autoAdvanceText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(autoAdvanceText);
		autoAdvanceText.Text = TextManager.getTextManager().GetText("Setup_AutoAdvance");
		// Text is anchored at its top and buttons at their bottom. Adding half the button height
		// plus half the text height centres the text on the button: with heights 0.9333 and 0.5,
		// the text's top sits 0.7167 up and its bottom 0.2167 up, around the button's middle at
		// 0.4667.
		autoAdvanceText.transform.localPosition = new Vector3(autoAdvanceButton.transform.localPosition.x + autoAdvanceButton.Width + 0.2f, autoAdvanceButton.transform.localPosition.y + (autoAdvanceButton.Height / 2.0f + autoAdvanceText.Height / 2.0f), -0.05f);


		SpriteBase butTopSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsTopTex, buttonsWidth, buttonsWidth);
		SpriteBase butCheckSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsCheckTex, buttonsWidth, buttonsWidth);
		SpriteBase butHoverSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsHoverTex, buttonsWidth, buttonsWidth);
		SpriteBase butDisabledSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsDisabledTex, buttonsWidth, buttonsWidth);

		// Each previous-run state sprite gets an overlay 0.01 in front of it. The random-run
		// button below repeats this with its own overlay rectangles.
		SpriteBase hover2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(408f, 230f, 436f, 258f), buttonsWidth, buttonsWidth);
		butTopSprite.AddChild(hover2);
		hover2.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(438f, 230f, 466f, 258f), buttonsWidth, buttonsWidth);
		butCheckSprite.AddChild(hover3);
		hover3.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(468f, 230f, 496f, 258f), buttonsWidth, buttonsWidth);
		butHoverSprite.AddChild(hover4);
		hover4.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover5 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(498f, 230f, 526f, 258f), buttonsWidth, buttonsWidth);
		butDisabledSprite.AddChild(hover5);
		hover5.transform.localPosition = new Vector3(0f, 0f, -0.01f);



		prevRunButton = ButtonBase.CreateNew(buttonsWidth, buttonsWidth, butTopSprite, butCheckSprite, butHoverSprite, butDisabledSprite);
		AddChild(prevRunButton);
		// Flush with the panel's right edge: x = 6.6667 - 0.9333 = 5.7333, on the same row as the
		// auto-advance toggle.
		prevRunButton.transform.localPosition = new Vector3(Width - prevRunButton.Width, autoAdvanceButton.transform.localPosition.y, -0.2f);
		prevRunButton.ButtonEnabled = true;
		prevRunButton.ToolTip = textManager.GetText("Setup_PreviousRun_Tooltip");



		SpriteBase butTopSprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsTopTex, buttonsWidth, buttonsWidth);
		SpriteBase butCheckSprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsCheckTex, buttonsWidth, buttonsWidth);
		SpriteBase butHoverSprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsHoverTex, buttonsWidth, buttonsWidth);
		SpriteBase butDisabledSprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", buttonsDisabledTex, buttonsWidth, buttonsWidth);

		SpriteBase hover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(408f, 200f, 436f, 228f), buttonsWidth, buttonsWidth);
		butTopSprite3.AddChild(hover);
		hover.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover6 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(438f, 200f, 466f, 228f), buttonsWidth, buttonsWidth);
		butCheckSprite3.AddChild(hover6);
		hover6.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover7 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(468f, 200f, 496f, 228f), buttonsWidth, buttonsWidth);
		butHoverSprite3.AddChild(hover7);
		hover7.transform.localPosition = new Vector3(0f, 0f, -0.01f);

		SpriteBase hover8 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(498f, 200f, 526f, 228f), buttonsWidth, buttonsWidth);
		butDisabledSprite3.AddChild(hover8);
		hover8.transform.localPosition = new Vector3(0f, 0f, -0.01f);




		// No events are added here. RefreshPanel clears and assigns this button's events, and
		// those of prevRunButton, on every call.
		randomRunButton = ButtonBase.CreateNew(buttonsWidth, buttonsWidth, butTopSprite3, butCheckSprite3, butHoverSprite3, butDisabledSprite3);
		AddChild(randomRunButton);
		// Sits immediately left of the previous-run button, at x = 5.7333 - 0.9333 = 4.8.
		randomRunButton.transform.localPosition = new Vector3(prevRunButton.transform.localPosition.x - randomRunButton.Width, autoAdvanceButton.transform.localPosition.y, -0.2f);
		randomRunButton.ButtonEnabled = true;
		randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun_Tooltip");
		

		// Setup stuff
		playButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_goplay_button"), 3);
		AddChild(playButton);
		// Starts at z 2, well behind the backing at z 0.1. RefreshPanel resets it to -0.2 and only
		// pushes it back to 2 under a specific condition.
		playButton.transform.localPosition = new Vector3( 3.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - playButton.Height, 2f );
		// Stays disabled until setState finds race, class and dungeon all chosen.
		playButton.ButtonEnabled = false;
		playButton.Color = new Color(0.5f, 1.0f, 0.5f);
		playButton.AddEvent(MouseEventType.mouseRelease, typeof(GoPlayEvent), new object[0]);

		cancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3);
		AddChild(cancelButton);
		cancelButton.transform.localPosition = new Vector3( 0.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - cancelButton.Height, 2f );
		// Only setState enables this, for the Map, RaceClassChoice and Preparation states.
		cancelButton.ButtonEnabled = false;
		cancelButton.Color = new Color(1.0f, 0.5f, 0.5f);
		cancelButton.AddEvent(MouseEventType.mouseRelease, typeof(ClearSetupEvent), new object[0]);
		// These two events are also re-registered by RefreshPanel after it clears the button's
		// events, so they survive every refresh.
		cancelButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Building });

		// Item showcase
		itemInfoPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333334f, 9.6f);
		AddChild(itemInfoPanel);
		// Drawn at z -0.7, in front of the other panel parts, and hidden by RefreshPanel while
		// item is null.
		itemInfoPanel.transform.localPosition = new Vector3(0f, 2.5f, -0.7f);

	}
	
	/// <summary>
	/// Syncs every dynamic part with InfoCarrier and the kingdom. It rebuilds the button events
	/// whose arguments depend on the current state, so calling it repeatedly does not stack
	/// duplicate handlers. It also rewrites kingdom.PreparationCost as a side effect.
	/// </summary>
	public override void RefreshPanel() {
		base.RefreshPanel();

		dungeonText.Text = InfoCarrier.GetInfoCarrier().DungeonName;
		raceText.Text = InfoCarrier.GetInfoCarrier().RaceName;
		classText.Text = InfoCarrier.GetInfoCarrier().ClassName;

		// Centres each name on the race/class button: x = button.x + W/2 - textWidth/2. For
		// example, W 6.7667 and a text 2.0 wide give button.x + 2.3833. y and z are kept.
		raceText.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width / 2.0f - raceText.Width / 2.0f, raceText.transform.localPosition.y, raceText.transform.localPosition.z);
		classText.transform.localPosition = new Vector3(raceClassButton.transform.localPosition.x + raceClassButton.Width / 2.0f - classText.Width / 2.0f, classText.transform.localPosition.y, classText.transform.localPosition.z);

		// A race change also forces the class image to be rebuilt, even when the class type is
		// unchanged.
		bool refreshRace = false;

		// This is a Type reference comparison, so rebuilding happens only when the chosen race
		// type itself changes. A change to a null choice destroys the old image and draws none.
		if(currentRace != InfoCarrier.GetInfoCarrier().RaceChoice) {
			refreshRace = true;
			if(raceImage != null) {
				raceImage.Destroy();
			}
			if(InfoCarrier.GetInfoCarrier().RaceChoice != null) {
				// A race instance is built only to read its sprite number, passing InfoCarrier's
				// ForceFemale as the constructor argument.
				PlayerRace rc = (PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().RaceChoice, new object[1] {
					InfoCarrier.GetInfoCarrier().ForceFemale
				});

				raceImage = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(rc.SpriteNum, 1.0f, 1.0f);
				raceBox.AddChild(raceImage);

				// A 1x1 image centred in the 1.5667 box lands at (0.2833, 0.2833).
				raceImage.transform.localPosition = new Vector3(raceBox.Width / 2.0f - raceImage.Width / 2.0f, raceBox.Height / 2.0f - raceImage.Height / 2.0f, -0.05f);
			}
		}
		// Recorded unconditionally so the next refresh skips the rebuild while the choice stays
		// the same.
		currentRace = InfoCarrier.GetInfoCarrier().RaceChoice;

		if(currentClass != InfoCarrier.GetInfoCarrier().ClassChoice || refreshRace) {			
			if(classImage != null) {
				classImage.Destroy();
			}
			if(InfoCarrier.GetInfoCarrier().ClassChoice != null) {
				// Built with no constructor arguments. The image comes from the instance's
				// GetSprite and is centred in classBox the same way as the race image.
				PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().ClassChoice);
				classImage = playerClass.GetSprite();
				classBox.AddChild(classImage);
				
				classImage.transform.localPosition = new Vector3(classBox.Width / 2.0f - classImage.Width / 2.0f, classBox.Height / 2.0f - classImage.Height / 2.0f, -0.05f);
			}
		}
		currentClass = InfoCarrier.GetInfoCarrier().ClassChoice;


		// The hover handlers are removed first, so repeated refreshes do not stack them, and so a
		// cleared dungeon choice leaves no hover info behind.
		mapButton.RemoveEvent(MouseEventType.mouseOver, typeof(ShowDungeonInfoEvent));
		mapButton.RemoveEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
		
		if(InfoCarrier.GetInfoCarrier().Dungeon != null) {
			DungeonBuildingBase dungeonBuilding = null;
			// Takes the first kingdom dungeon building whose DungeonType equals the chosen type.
			// With no match, the map button gets no hover info.
			foreach(DungeonBuildingBase building in KingdomManager.kingdom.Dungeons) {
				if(building.DungeonType == InfoCarrier.GetInfoCarrier().Dungeon) {
					dungeonBuilding = building;
					break;
				}
			}			
			if(dungeonBuilding != null) {
				mapButton.AddEvent(MouseEventType.mouseOver, typeof(ShowDungeonInfoEvent), new object[3] { dungeonBuilding, false, true });
				mapButton.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent), new object[0] { });
			}
		}

		// Default text. A quest is shown only when it exists and is not Hidden, so a hidden active
		// quest reads as no quest.
		questText.Text = textManager.GetText("AdvPerm_NoQuest");
		if(InfoCarrier.GetInfoCarrier().ActiveQuest != null && !InfoCarrier.GetInfoCarrier().ActiveQuest.Hidden) {
			questText.Text = InfoCarrier.GetInfoCarrier().ActiveQuest.Name;
		}


		// Syncs the toggle with kingdom.AutoAdvance only when they differ, then calls MouseOut, as
		// this panel does after each programmatic toggle change.
		if(autoAdvanceButton.ToggledOn != KingdomManager.kingdom.AutoAdvance) {
			autoAdvanceButton.ToggledOn = KingdomManager.kingdom.AutoAdvance;
			autoAdvanceButton.MouseOut();
		}


		// cancel button needs to do a few things!
		cancelButton.ClearAllEvents();
		cancelButton.AddEvent( MouseEventType.mouseRelease, typeof(ClearSetupEvent), new object[0] );
		cancelButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Building });
		// so it has to set the dynamic global bools and variables in the infocarrier. I have to do that bit by bit because i want to link previous run quest to the same type of quest, rather than the same quest.


		// SET PREV RUN BUTTON.
		prevRunButton.ClearAllEvents();

		// Each flag records whether the previous run's dungeon, race or class could be restored.
		// Together they decide which state the button leads to and whether it is enabled.
		bool raceSet = false, classSet = false, dungeonSet = false;

		if(InfoCarrier.GetInfoCarrier().PrevActiveQuest != null) {
			foreach(QuestBase quest in KingdomManager.questManager.CurrentQuests) {
				// Matches by quest type, not by instance, so any current quest of the same type as
				// the previous one is offered. Every match adds a SetQuestEvent. Quest matches do
				// not affect the three flags.
				if(quest.GetType() == InfoCarrier.GetInfoCarrier().PrevActiveQuest.GetType()) {
					prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(SetQuestEvent), new object[2] { quest, quest.Name });
				}
			}
		}
		
		if(InfoCarrier.GetInfoCarrier().PrevDungeon != null) {
			foreach(DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
				if(dungeon.DungeonType == InfoCarrier.GetInfoCarrier().PrevDungeon) {
					dungeonSet = true;
					// Only a dungeon still present in kingdom.Dungeons sets dungeonSet and
					// registers its SetDungeonEvent.
					prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(SetDungeonEvent), new object[3] { dungeon.Dungeon, dungeon.Name, false });
				}
			}
			// For the four tutorial dungeon types, dungeonSet is forced back to false, so the
			// routing below sends the button to Map. The race and class flags are assigned
			// afterwards, from the previous choices.
			if(InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon01) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon02) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon03) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon04)) {
				dungeonSet = false;
				raceSet = false;
				classSet = false;
			}
		}
		if(InfoCarrier.GetInfoCarrier().PrevRaceChoice != null) {
			raceSet = true;
			// Instances are built only to read a display name. The race is built with false as its
			// constructor argument.
			string raceName = ((PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevRaceChoice, new object[1] { false })).Name;
			prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(RaceChoiceEvent), new object[2] { InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName });
		}
		if(InfoCarrier.GetInfoCarrier().PrevClassChoice != null) {
			classSet = true;
			string className = ((PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevClassChoice)).Name;
			prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(ClassChoiceEvent), new object[2] { InfoCarrier.GetInfoCarrier().PrevClassChoice, className });
		}
		
		// Routing: all three restored goes to Preparation; no dungeon goes to Map; otherwise
		// RaceClassChoice. For example, a matched dungeon with a previous race but no previous
		// class goes to RaceClassChoice.
		if(dungeonSet && raceSet && classSet) {
			prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Preparation });
		}
		else if(!dungeonSet) {
			prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.Map });
		}
		else if(!raceSet || !classSet) {
			prevRunButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[1] { KingdomState.RaceClassChoice });
		}
		
		prevRunButton.ButtonEnabled = true;
		// Disabled only when none of the three were restored. A matching previous quest alone does
		// not enable it.
		if(!dungeonSet && !raceSet && !classSet) {
			prevRunButton.ButtonEnabled = false;
		}
		

		// set random run button
		randomRunButton.ClearAllEvents();
		randomRunButton.AddEvent( MouseEventType.mouseRelease, typeof(RandomRunEvent), new object[0] );
		randomRunButton.ButtonEnabled = false;
		// Enabled only once CityExpansionQuest is among the completed quests. A null questManager
		// leaves it disabled.
		if(KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest))) {
			randomRunButton.ButtonEnabled = true;
		}
		
		
		
		// go through the preparations and see which ones need stripped, or can be added
		KingdomManager.kingdom.PreparationCost = 0;
		foreach(DDGameObject item in prepDictionary.Values) {
			item.Destroy();
		}
		prepDictionary.Clear();

		// Counts only buildings that hold a prep and picks which prep line the next row sits on.
		int prepCount = 0;
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings) {
			
			if(building.CurrentPrep != null) {
				KingdomManager.kingdom.PreparationCost += building.CurrentPrep.Cost;

				// Each row is as wide as a prep line (prepsButton.Width - 0.7) and 0.6 tall, the
				// height the icon's size is taken from.
				DDGameObject container = DDGameObject.CreateNew(prepLinesList[0].Width, 0.6f);
				AddChild(container);
				// Each row sits on the next prep line, slightly above it. prepLinesList holds
				// maxPreps (9) entries, so a tenth or later active prep sits on the last line.
				container.transform.localPosition = new Vector3(0.0f, prepLinesList[Mathf.Min(prepCount, maxPreps - 1)].transform.localPosition.y + 0.1f, 0f);

				// Keyed by the building, which holds one prep at most, so two buildings holding
				// preps of the same type each get their row.
				prepDictionary.Add(building, container);
				
				// add a sprite showing the prep
				SpriteBase prepSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(building.CurrentPrep.GetSpriteNumber(),
				                                                                           container.Height, container.Height,
				                                                                           building.CurrentPrep.GetHueShift());
				container.AddChild(prepSprite);
				prepSprite.transform.localPosition = new Vector3( 0.0f, 0.0f, -0.1f);
				
				// add a text of its name
				TextMeshBase prepText = TextMeshBase.CreateNew("fonts/PortCred_16");
				// Takes the quest label's colour, the dark text colour.
				prepText.DefaultColor = questText_For.DefaultColor;
				prepText.Text = building.CurrentPrep.ListText;
				container.AddChild(prepText);
				// Placed 0.2 right of the 0.6-square icon. Its top edge is one text height minus
				// 0.1 above the container's origin.
				prepText.transform.localPosition = new Vector3( prepSprite.transform.localPosition.x + prepSprite.Width + 0.2f, prepText.Height - 0.1f, -0.1f);
				
				// if it's removable, add a remove button
				if(building.CurrentPrep.Removable) {
					SpriteBase removeTopSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(528f, 80f, 549f, 101f), 0.7f, 0.7f);
					SpriteBase removeCheckSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(551f, 80f, 572f, 101f), 0.7f, 0.7f);
					SpriteBase removeHoverSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(574f, 80f, 595f, 101f), 0.7f, 0.7f);
					ButtonBase removePrepButton = ButtonBase.CreateNew(0.7f, 0.7f, removeTopSprite, removeCheckSprite, removeHoverSprite);
					container.AddChild(removePrepButton);
					// Right-aligned in the row, 0.1 below its origin and in front of the icon and
					// text.
					removePrepButton.transform.localPosition = new Vector3(container.Width - removePrepButton.Width, -0.1f, -0.5f);
					removePrepButton.AddEvent( MouseEventType.mouseRelease, typeof(RemovePrepEvent), new object[1] { building.CurrentPrep });
					removePrepButton.AddEvent(MouseEventType.mouseRelease, typeof(AudioClickEvent), new object[1] { 0f });
					removePrepButton.PlaySounds = false;
					// The cancel button gets the same removal, so cancelling the setup strips
					// every removable prep, while non-removable ones stay.
					cancelButton.AddEvent( MouseEventType.mouseRelease, typeof(RemovePrepEvent), new object[1] { building.CurrentPrep });
				}
				
				
				prepCount++;
			}		
		}
		
		// When Gold is below the cost, the number gets a fixed prefix. Equal gold and cost shows
		// it plain. For example, Gold 40 against a cost of 50 gets the prefix.
		prepText_Gold.Text = KingdomManager.kingdom.PreparationCost.ToString();
		if(KingdomManager.kingdom.Gold < KingdomManager.kingdom.PreparationCost) {
			prepText_Gold.Text = "!#a#!" + KingdomManager.kingdom.PreparationCost.ToString();
		}
		
		
		// set a tutorial flag to hide buttons if kingdom not unlocked yet
		mapButton.ButtonEnabled = true;
		raceClassButton.ButtonEnabled = true;
		prepsButton.ButtonEnabled = true;
		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();
		if(!KingdomStateHandler.BuildingExists(typeof(Tavern))) {
			mapButton.ButtonEnabled = false;
			raceClassButton.ButtonEnabled = false;
			prepsButton.ButtonEnabled = false;
		}

		//set playbutton and back button location
		playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, -0.2f);
		cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, -0.2f);
		if(!cancelButton.ButtonEnabled && !playButton.ButtonEnabled && KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest))) {
			playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, 2f);
			cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, 2f);
		}



		// The preview panel is rebuilt on every refresh: the previous addition is destroyed and a
		// new one is created for item, then offset inside the backing.
		if(item != null) {
			itemInfoPanel.Visible = true;

			if(itemInfoPanelAddition != null) {
				itemInfoPanelAddition.Destroy();
			}

			itemInfoPanelAddition = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
			itemInfoPanel.AddChild(itemInfoPanelAddition);
			itemInfoPanelAddition.RefreshPanel();

			itemInfoPanelAddition.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -0.1f);
		}
		else {
			itemInfoPanel.Visible = false;
		}
	}
	
	/// <summary>
	/// Disables play and cancel first, then enables cancel for the three setup states. Building
	/// clears all three section toggles and leaves cancel disabled. A state outside the switch
	/// leaves the toggles unchanged, with play and cancel disabled.
	/// </summary>
	public void setState( KingdomState kingdomState ) {
		playButton.ButtonEnabled = false;
		cancelButton.ButtonEnabled = false;
		EventManager.AddEvent(new SetHintEvent(0));
		
		prepText_Gold.Visible = true;
		
		switch(kingdomState) {
		    case KingdomState.Building:
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = false;
				break;
		    case KingdomState.Map:
				mapButton.ToggledOn = true;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = false;
				cancelButton.ButtonEnabled = true;
				break;
			case KingdomState.RaceClassChoice:
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = true;
				prepsButton.ToggledOn = false;
				cancelButton.ButtonEnabled = true;
				break;
			case KingdomState.Preparation:
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = true;
				cancelButton.ButtonEnabled = true;
				break;
		}
		
		
		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();
		
		
		
		// Play becomes available only when class, race and dungeon are all chosen. An active quest
		// is not required.
		if(InfoCarrier.GetInfoCarrier().ClassChoice != null && InfoCarrier.GetInfoCarrier().RaceChoice != null && InfoCarrier.GetInfoCarrier().Dungeon != null) {
			playButton.ButtonEnabled = true;
		}
		
		
		// Runs last so the z placement of the play and cancel buttons in RefreshPanel sees the
		// enabled flags set above.
		RefreshPanel();
	}
	
}
