/*
 * Builds and keeps current a side panel for setting up an adventure run, showing the chosen
 * dungeon, race and class, a list of preparations with their gold cost, and the action buttons.
 * PopulatePanel creates every child text, line and button once and stacks them down from the
 * title, placing each one from the position and height of the one above it. RefreshPanel then
 * rewrites the texts, rewires the events on the cancel, previous-run and random-run buttons,
 * rebuilds the preparation rows and recomputes the kingdom's PreparationCost. setState enables the
 * play and cancel buttons for a KingdomState and ends by calling RefreshPanel. The panel reads and
 * writes shared state in InfoCarrier, KingdomManager.kingdom and KingdomManager.questManager, and
 * RefreshPanel can only run after PopulatePanel has set the fields it uses.
 */
using UnityEngine;
/*
 *  Not currently in use -- All functionality moved over to CurrentCharPanel
 */
public class CurrentCharPanel_old : InfoPanelBase
{	
	public PaperTextButton playButton;
	public PaperTextButton goAdvButton;
	public PaperTextButton cancelButton;
	public PaperTextButton menuButton;
	public PaperTextButton prevRunButton;
	public PaperTextButton randomRunButton;
	
	public GhostButton mapButton, raceClassButton, prepsButton;
	
	public PaperTextToggleButton autoAdvanceButton;
	
	public TextMeshBase titleText, dungeonHeadText, dungeonText, 
						raceHeadText, raceText, 
						classHeadText, classText,
						prepHeadText,
						preparationGoldDisplay, autoAdvanceText;
	
	public SpriteBase dungeonLine, raceLine, classLine;
	
	public InventoryItem item;
	
	public DDGameObject itemInfoPanel;
	public ItemInfoPanel itemInfoPanelAddition;
	
	public System.Collections.Generic.Dictionary<BuildingBase, DDGameObject> prepDictionary;
	public System.Collections.Generic.List<SpriteBase> prepLinesList;
	
	/// <summary>
	/// Background width, 0.6666667 wider than Width; with the background moved left by 0.3333333 in
	/// PopulatePanel, it reaches 0.3333333 past the content on each side.
	/// </summary>
	protected float baseWidth = 7.3333335f;
	/// <summary>
	/// Number of ruled preparation lines. RefreshPanel indexes prepLinesList by a running count;
	/// preparations past this many share the last line.
	/// </summary>
	protected int maxPreps = 9;
	protected SpriteLoader spriteLoader = SpriteLoader.GetSpriteLoader();
	
	
	//-------------------- CONSTRUCT

	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;	//don't remove me!
	}

	
	
	// -------------------- CREATE NEW	
	
	public static CurrentCharPanel_old CreateNew()
	{
		GameObject gameObject = new GameObject();
		CurrentCharPanel_old newPanel =(CurrentCharPanel_old)gameObject.AddComponent(typeof(CurrentCharPanel));
		// PopulatePanel must run first, because RefreshPanel uses the texts, buttons and line
		// lists that it creates.
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		return newPanel;
	}	
	
	
	protected override void PopulatePanel()
	{
		Color lightHeaderColor = new Color(0.24f, 0.12f, 0.0f); // dark color

		ClearBackground();
	
		// Main Background
		SpriteBase Background = spriteLoader.CreatePaperSprite(baseWidth, 19, 1);
		AddChild(Background);
		// Shifting left by half the extra width centres the 7.3333335-wide background on the
		// 6.6666665-wide content: it runs from -0.3333333 to 7.0.
		Background.transform.localPosition = new Vector3(-0.33333334f, 0, 0.1f);
		
		Height = 19;
		Width = 6.6666665f;	// main width as specified, not including background
		gameObject.transform.localPosition = new Vector3(20.0f, 0, 0);	// start it off screen
		
		// Title
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = lightHeaderColor;
		titleText.Text = "Adventuring Permit";
		AddChild(titleText);
		// Centres the title across Width and puts it 0.3 below the top edge; the rows below are
		// placed from this title's y and height.
		titleText.transform.localPosition = new Vector3(Width/2 - titleText.Width/2, Height - 0.3f, -0.1f);
		
		// Dungeon Head
		dungeonHeadText = TextMeshBase.CreateNew("fonts/PortCred_16");
		dungeonHeadText.DefaultColor = lightHeaderColor;
		dungeonHeadText.Text = textManager.GetText("Setup_Choose_Dungeon_Button");
		AddChild(dungeonHeadText);
		// Each row header goes below the one above it: previous y, minus previous height, minus a
		// gap (0.3 here and 0.2 for later rows), so y falls as the panel goes down.
		dungeonHeadText.transform.localPosition = new Vector3(0, titleText.transform.localPosition.y - titleText.Height - 0.3f, -0.1f);
				
		
		// Dungeon
		dungeonText = TextMeshBase.CreateNew("fonts/PortCred_16");
		dungeonText.DefaultColor = lightHeaderColor;
		dungeonText.Text = string.Empty;
		AddChild(dungeonText);
		// The value text starts 0.2 to the right of its header, on the header's y.
		dungeonText.transform.localPosition = new Vector3(dungeonHeadText.transform.localPosition.x + dungeonHeadText.Width+0.2f, 
														dungeonHeadText.transform.localPosition.y, 
														-0.1f);
		
		// Dungeon Line
		dungeonLine = spriteLoader.CreateBlankSprite(Width-0.3f - dungeonHeadText.Width, 1.0f/30, false);
		AddChild(dungeonLine);
		dungeonLine.SetColor(lightHeaderColor);
		// The underline starts 0.1 right of the header at the header's lower edge; with width
		// Width-0.3-headerWidth it ends at Width-0.2, so every row's line ends at the same right
		// margin whatever the header width.
		dungeonLine.transform.localPosition = new Vector3(dungeonHeadText.transform.localPosition.x + dungeonHeadText.Width+0.1f, 
														  dungeonHeadText.transform.localPosition.y - dungeonHeadText.Height, 
														  -0.1f);
		
		// Map Button
		mapButton = GhostButton.CreateNew(Width, dungeonHeadText.Height);
		AddChild(mapButton);
		// The invisible button covers the whole dungeon row. A click sends SetAutoAdvanceEvent
		// with false and false, the values the auto-advance toggle sends when switched off, and
		// then moves to the Map state.
		mapButton.transform.localPosition = new Vector3(0, dungeonHeadText.transform.localPosition.y-dungeonHeadText.Height, 0.3f);
		mapButton.ButtonEnabled = true;
		mapButton.AddEvent(MouseEventType.mouseClick, typeof(SetAutoAdvanceEvent), false, false);	
		mapButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
		
		
		// Race Head
		raceHeadText = TextMeshBase.CreateNew("fonts/PortCred_16");
		raceHeadText.DefaultColor = lightHeaderColor;
		raceHeadText.Text = textManager.GetText("Setup_Choose_Race_Button");
		AddChild(raceHeadText);
		raceHeadText.transform.localPosition = new Vector3(0, dungeonHeadText.transform.localPosition.y - dungeonHeadText.Height - 0.2f, -0.1f);
		
		// Race
		raceText = TextMeshBase.CreateNew("fonts/PortCred_16");
		raceText.DefaultColor = lightHeaderColor;
		raceText.Text = string.Empty;
		AddChild(raceText);
		raceText.transform.localPosition = new Vector3(raceHeadText.transform.localPosition.x + raceHeadText.Width+0.2f, 
														raceHeadText.transform.localPosition.y, 
														-0.1f);
		
		// Race Line
		raceLine = spriteLoader.CreateBlankSprite(Width-0.3f - raceHeadText.Width, 1.0f/30, false);
		AddChild(raceLine);
		raceLine.SetColor(lightHeaderColor);
		raceLine.transform.localPosition = new Vector3(raceHeadText.transform.localPosition.x + raceHeadText.Width+0.1f, 
														  raceHeadText.transform.localPosition.y - raceHeadText.Height, 
														  -0.1f);
		
		// Class Head
		classHeadText = TextMeshBase.CreateNew("fonts/PortCred_16");
		classHeadText.DefaultColor = lightHeaderColor;
		classHeadText.Text = textManager.GetText("Setup_Choose_Class_Button");
		AddChild(classHeadText);
		classHeadText.transform.localPosition = new Vector3(0, raceHeadText.transform.localPosition.y - raceHeadText.Height - 0.2f, -0.1f);
		
		// Class
		classText = TextMeshBase.CreateNew("fonts/PortCred_16");
		classText.DefaultColor = lightHeaderColor;
		classText.Text = string.Empty;
		AddChild(classText);
		classText.transform.localPosition = new Vector3(classHeadText.transform.localPosition.x + classHeadText.Width+0.2f, 
														classHeadText.transform.localPosition.y, 
														-0.1f);
		
		// Class Line
		classLine = spriteLoader.CreateBlankSprite(Width-0.3f - classHeadText.Width, 1.0f/30, false);
		AddChild(classLine);
		classLine.SetColor(lightHeaderColor);
		classLine.transform.localPosition = new Vector3(classHeadText.transform.localPosition.x + classHeadText.Width+0.1f, 
														  classHeadText.transform.localPosition.y - classHeadText.Height, 
														  -0.1f);
		
		// RaceClass Button
		raceClassButton = GhostButton.CreateNew(Width, raceHeadText.Height + classHeadText.Height + 0.2f);
		AddChild(raceClassButton);
		// The button is as tall as both the race and class rows plus their 0.2 gap, and is
		// anchored at the class row's lower edge, so one click area spans both rows.
		raceClassButton.transform.localPosition = new Vector3(0, classHeadText.transform.localPosition.y-classHeadText.Height, 0.3f);
		raceClassButton.ButtonEnabled = true;
		raceClassButton.AddEvent(MouseEventType.mouseClick, typeof(SetAutoAdvanceEvent), false, false);	
		raceClassButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);
		
		
		// PreviousRun button
		prevRunButton = PaperTextButton.CreateNew(Width/2, 0.8f, textManager.GetText("Setup_PreviousRun"), 2, "fonts/DDcalli_15");
		AddChild(prevRunButton);
		// Sits just below the class row on the left half; the random-run button takes the right
		// half at the same y.
		prevRunButton.transform.localPosition = new Vector3(0, classHeadText.transform.localPosition.y-classHeadText.Height-prevRunButton.Height-0.2f, -0.2f);
		prevRunButton.ButtonEnabled = true;
		prevRunButton.ToolTip = textManager.GetText("Setup_PreviousRun_Tooltip");
		
		// RandomRun button
		randomRunButton = PaperTextButton.CreateNew(Width/2, 0.8f, textManager.GetText("Setup_RandomRun"), 2, "fonts/DDcalli_15");
		AddChild(randomRunButton);
		randomRunButton.transform.localPosition = new Vector3(Width/2, prevRunButton.transform.localPosition.y, -0.2f);
		randomRunButton.ButtonEnabled = true;
		randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun_Tooltip");
		
		
		// Preparations Head
		prepHeadText = TextMeshBase.CreateNew("fonts/PortCred_16");
		prepHeadText.DefaultColor = lightHeaderColor;
		prepHeadText.Text = textManager.GetText("Setup_Choose_Preparations_Button");
		AddChild(prepHeadText);
		// The preparations header is placed from the button row's y, so it sits just below those
		// two buttons.
		prepHeadText.transform.localPosition = new Vector3(0, randomRunButton.transform.localPosition.y - 0.2f, -0.1f);
		
		// Preps Button
		prepsButton = GhostButton.CreateNew(Width, prepHeadText.Height);
		AddChild(prepsButton);
		prepsButton.transform.localPosition = new Vector3(0, prepHeadText.transform.localPosition.y-prepHeadText.Height, 0.3f);
		prepsButton.ButtonEnabled = true;
		prepsButton.AddEvent(MouseEventType.mouseClick, typeof(SetAutoAdvanceEvent), false, false);		
		prepsButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Preparation);
		
		
		// Preps
		prepDictionary = new System.Collections.Generic.Dictionary<BuildingBase, DDGameObject>();
		prepLinesList = new System.Collections.Generic.List<SpriteBase>(maxPreps);
		for (int n = 0; n < maxPreps; n++)
		{
			// Preparation Lines
			SpriteBase prepsLine = spriteLoader.CreateBlankSprite(Width-0.5f, 1.0f/30, false);
			prepsLine.SetColor(lightHeaderColor);
			AddChild(prepsLine);
			prepsLine.transform.localPosition = new Vector3(0, prepHeadText.transform.localPosition.y - prepHeadText.Height - 0.1f - (n + 1) * (prepHeadText.Height+0.1f), -0.1f);
			prepLinesList.Add(prepsLine);
		}
		
		// Preparation Gold display
		preparationGoldDisplay = TextMeshBase.CreateNew("fonts/PortCred_16");
		preparationGoldDisplay.DefaultColor = lightHeaderColor;
		AddChild(preparationGoldDisplay);
		// Right-aligned to the end of the last ruled line and 0.2 below it; RefreshPanel repeats
		// this after changing the text, because the width changes with the text.
		preparationGoldDisplay.transform.localPosition = new Vector3(prepLinesList[maxPreps-1].Width-preparationGoldDisplay.Width, prepLinesList[maxPreps-1].transform.localPosition.y - 0.2f, -0.1f);
		preparationGoldDisplay.Text = TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		
		// Menu button
		menuButton = PaperTextButton.CreateNew(6.6666665f, 1.0f, "Menu", 2);
		AddChild(menuButton);
		// y equals Height, so the menu button sits on the panel's top edge.
		menuButton.transform.localPosition = new Vector3(0, Height, -0.1f);
		menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent));
			
		
		// AutoAdvance button and txt
		autoAdvanceButton = PaperTextToggleButton.CreateNew(0.8f, 0.8f, "x", 0);
		AddChild(autoAdvanceButton);
		autoAdvanceButton.transform.localPosition = new Vector3(0, preparationGoldDisplay.transform.localPosition.y - preparationGoldDisplay.Height - autoAdvanceButton.Height, -0.1f);
		autoAdvanceButton.ToolTip = TextManager.getTextManager().GetText("Setup_Tooltip_AutoAdvance");
		// The toggle sends SetAutoAdvanceEvent with true when switched on and false when switched
		// off. On release, UIRefreshPanelEvent is sent with this panel, so RefreshPanel redraws
		// the "x" from the kingdom's AutoAdvance value.
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOn, typeof(SetAutoAdvanceEvent), true, true);
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOff, typeof(SetAutoAdvanceEvent), false, true);
		autoAdvanceButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), this);
		autoAdvanceText = TextMeshBase.CreateNew("fonts/PortCred_16");
		autoAdvanceText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
		AddChild(autoAdvanceText);
		autoAdvanceText.Text = TextManager.getTextManager().GetText("Setup_AutoAdvance");
		// Placed 0.2 to the right of the toggle; the y offset of half of each height lines the
		// label up with the toggle.
		autoAdvanceText.transform.localPosition = new Vector3(autoAdvanceButton.transform.localPosition.x + autoAdvanceButton.Width + 0.2f, 
															  autoAdvanceButton.transform.localPosition.y + (autoAdvanceButton.Height/2 + autoAdvanceText.Height/2), 
															  -0.05f);
		
		
		
		// Play button if a dungeon and race and class are all selected
		playButton = PaperTextButton.CreateNew(3.0f, 1.0f, textManager.GetText("Kingdom_goplay_button"), 3);
		AddChild(playButton);
		// Play, cancel and the advance button share one y below the toggle and overlap.
		// RefreshPanel sets their z values so that either play and cancel or the advance button is
		// in front.
		playButton.transform.localPosition = new Vector3(3.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - playButton.Height, 2.0f);
		// Starts disabled; setState enables it only once a dungeon, race and class have all been
		// chosen.
		playButton.ButtonEnabled = false;
		playButton.Color = new Color(0.5f, 1.0f, 0.5f);
		playButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));
		
		
		
		// Cancel button with reset to initial states
		cancelButton = PaperTextButton.CreateNew(3.0f, 1.0f, textManager.GetText("Kingdom_cancel_button"), 3);
		AddChild(cancelButton);
		cancelButton.transform.localPosition = new Vector3(0.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - cancelButton.Height, 2.0f);
		cancelButton.ButtonEnabled = false;
		cancelButton.Color = new Color(1.0f, 0.5f, 0.5f);
		// RefreshPanel clears this button's events and adds these two again, followed by one
		// RemovePrepEvent for each removable preparation.
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(ClearSetupEvent));
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Building);
		

		
		
		// Completed quest "Advance"
		goAdvButton = PaperTextButton.CreateNew(6.0f, 1.0f, textManager.GetText("MapRose_Name"), 3);
		AddChild(goAdvButton);
		// Starts at z 2.0 like play and cancel; RefreshPanel brings it to -0.2 only when the City
		// Expansion quest is complete and play and cancel are both disabled.
		goAdvButton.transform.localPosition = new Vector3(0.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - goAdvButton.Height, 2.0f);
		goAdvButton.ButtonEnabled = true;
		goAdvButton.Color = new Color(0.5f, 1.0f, 0.5f);
		goAdvButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMapEvent));
		goAdvButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
	
		
		// Item
		itemInfoPanel = spriteLoader.GetSpriteFromNumber(29707, 6.9333334f, 9.6f);
		// Hidden by RefreshPanel while no item is set; otherwise an ItemInfoPanel is placed inside
		// it.
		AddChild(itemInfoPanel);
		itemInfoPanel.transform.localPosition = new Vector3(0, 2.5f, -0.7f);
		
			
	}
	

	
	
	public override void RefreshPanel()
	{	
		base.RefreshPanel();
		
		// Shows the names of the current choices from InfoCarrier.
		dungeonText.Text = InfoCarrier.GetInfoCarrier().DungeonName;
		raceText.Text = InfoCarrier.GetInfoCarrier().RaceName;
		classText.Text = InfoCarrier.GetInfoCarrier().ClassName;
		
		// Toggle button for auto start adventure after set up
		autoAdvanceButton.ToggledOn = KingdomManager.kingdom.AutoAdvance;
		// The toggle shows "x" when AutoAdvance is on and is blank when off, so its text matches
		// its toggled state after every refresh.
		if (KingdomManager.kingdom.AutoAdvance) autoAdvanceButton.Text = "x"; else autoAdvanceButton.Text = string.Empty;
		autoAdvanceButton.MouseOut();
		
		// Cancel button with reset to initial states
		cancelButton.ClearAllEvents();
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(ClearSetupEvent));
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Building);
		
		// Previous run button
		prevRunButton.ClearAllEvents();
		prevRunButton.ButtonEnabled = true;
		
		bool dungeonFound = false;
		bool goodRace = false;
		bool goodClass = false;
		if (InfoCarrier.GetInfoCarrier().PrevRaceChoice != null)
		{
			goodRace = true;
			// Builds a throwaway instance only to read its Name for the event; the race is built
			// with a single false argument.
			string raceName = ( (PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevRaceChoice, new object[]{false}) ).Name;	// make instance to find race name
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName);
		}
		if (InfoCarrier.GetInfoCarrier().PrevClassChoice != null)
		{
			goodClass = true;
			string className = ( (PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevClassChoice) ).Name;	// make instance to find class name
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), InfoCarrier.GetInfoCarrier().PrevClassChoice, className);
		}
		if (InfoCarrier.GetInfoCarrier().PrevActiveQuest != null)
		{		
			// Quests are matched by runtime type, and each current quest of that type adds its own
			// SetQuestEvent.
			foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
			{
				if (quest.GetType() == InfoCarrier.GetInfoCarrier().PrevActiveQuest.GetType())
				{
					prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetQuestEvent), quest, quest.Name);
				}
			}
		}
		
		if (InfoCarrier.GetInfoCarrier().PrevDungeon != null)
		{
			// Each kingdom dungeon whose DungeonType equals the saved type adds a SetDungeonEvent
			// and sets dungeonFound.
			foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
			{
				if (dungeonBuilding.DungeonType == InfoCarrier.GetInfoCarrier().PrevDungeon)
				{
					dungeonFound = true;	
					prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), dungeonBuilding.Dungeon, dungeonBuilding.Name, false);
				}
			}
			
			// A tutorial dungeon clears all three flags. The code below then adds the Map event
			// and disables the button, and the events already added stay on it.
			if (InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon01) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon02) || 
				InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon03) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon04))
			{
				dungeonFound = false;
				goodClass = false;
				goodRace = false;	
			}
		}
		
		// Build Run System
		if (dungeonFound && goodRace && goodClass)
		{
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Preparation);
		}
		else if (!dungeonFound)
		{
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
		}
		else if (!goodRace || !goodClass)
		{
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);	
		}
		
		// The button is disabled only when none of the three was found; a known dungeon alone
		// keeps it enabled and leads to RaceClassChoice.
		if (!dungeonFound && !goodRace && !goodClass)
		{
			prevRunButton.ButtonEnabled = false;
		}

		// Random run
		randomRunButton.ClearAllEvents();
		randomRunButton.AddEvent(MouseEventType.mouseClick, typeof(RandomRunEvent));
		// Random runs open only after the City Expansion quest is complete; the null check keeps
		// this from failing before a quest manager exists.
		randomRunButton.ButtonEnabled = false;
		if (KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest)))
		{
			randomRunButton.ButtonEnabled = true;
		}
		
		
		// Preparations
		KingdomManager.kingdom.PreparationCost = 0;	// Track this as we go	
		
		foreach (DDGameObject prepObj in prepDictionary.Values)
		{
			// Rows from the previous refresh are destroyed before rebuilding. The dictionary is
			// keyed by building, which holds one preparation at most, so two buildings holding
			// the same preparation type each get their row.
			prepObj.Destroy();
		}
		prepDictionary.Clear();
		
		// Counts the rows drawn so far and picks the ruled line for the next row.
		int count = 0;
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.CurrentPrep != null)
			{		
				KingdomManager.kingdom.PreparationCost += building.CurrentPrep.Cost;		// Add to running total sum
				
				// Container
				DDGameObject newPrepObj = DDGameObject.CreateNew(prepLinesList[0].Width, prepHeadText.Height);
				AddChild(newPrepObj);
				newPrepObj.transform.localPosition = new Vector3(0, prepLinesList[Mathf.Min(count, maxPreps - 1)].transform.localPosition.y + 0.1f, 0);
				// Dictionary.Add throws on a repeated key, so this depends on each building
				// appearing only once in Buildings.
				prepDictionary.Add(building, newPrepObj);		// add to dictionary
				
				// Prep Sprite
				SpriteBase sp = spriteLoader.GetSpriteFromNumber(building.CurrentPrep.GetSpriteNumber(), newPrepObj.Height, newPrepObj.Height);
				// The icon is a square as tall as the row, at the row's left edge.
				newPrepObj.AddChild(sp);
				sp.transform.localPosition = new Vector3(0, 0, -0.1f);
				
				// Prep Text
				TextMeshBase textSprite = TextMeshBase.CreateNew("fonts/PortCred_16");
				textSprite.DefaultColor = prepHeadText.DefaultColor;
				textSprite.Text = building.CurrentPrep.ListText;
				newPrepObj.AddChild(textSprite);
				// The label starts 0.2 after the icon.
				textSprite.transform.localPosition = new Vector3(sp.transform.localPosition.x + sp.Width + 0.2f, textSprite.Height - 0.1f, -0.1f);
				
				// If being removable, add remove button too
				if (building.CurrentPrep.Removable)
				{	
					PaperTextButton prepRemoveButton = PaperTextButton.CreateNew(newPrepObj.Height, newPrepObj.Height, "X", 0, "fonts/DDcalli_15");
					newPrepObj.AddChild(prepRemoveButton);
					// The square remove button is right-aligned in the row.
					prepRemoveButton.transform.localPosition = new Vector3(newPrepObj.Width - prepRemoveButton.Width, 0, -0.2f);
					prepRemoveButton.AddEvent(MouseEventType.mouseRelease, typeof(RemovePrepEvent), building.CurrentPrep);
					
					// The cancel button also removes each removable preparation, after its
					// clear-setup and Building-state events.
					cancelButton.AddEvent(MouseEventType.mouseClick, typeof(RemovePrepEvent), building.CurrentPrep);
				}

				// Only buildings with a preparation move the row index on.
				count++;
			}
		}			
		
		// Show the running total gold spent
		preparationGoldDisplay.Text = TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		if (KingdomManager.kingdom.Gold < KingdomManager.kingdom.PreparationCost)
		{
			// When gold is below the cost, the same label is shown with the marker string put in
			// front of it.
			preparationGoldDisplay.Text = "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		}
		// Placed again because the new text may change its width.
		preparationGoldDisplay.transform.localPosition = new Vector3(prepLinesList[maxPreps - 1].Width - preparationGoldDisplay.Width, prepLinesList[maxPreps - 1].transform.localPosition.y - 0.2f, -0.1f);
		
		// Buttons to guild tabs should always be enabled, irregardless of state.  If we don't have a guild then disable everything.
		mapButton.ButtonEnabled = true;
		raceClassButton.ButtonEnabled = true;
		prepsButton.ButtonEnabled = true;
		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();


		if (!(KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl1)) || KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl2)) ||
			KingdomStateHandler.BuildingExists(typeof(AdventurersGuild_lvl3))))
		{
			mapButton.ButtonEnabled = false;
			raceClassButton.ButtonEnabled = false;
			prepsButton.ButtonEnabled = false;
			cancelButton.ButtonEnabled = false;
		}
		
		
		// Default layering puts play and cancel in front and the advance button behind; the check
		// below swaps this.
		goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, 2);
		playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, -0.2f);
		cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, -0.2f);


		// Reads the enabled flags that setState sets before it calls RefreshPanel, so which
		// buttons are in front depends on that order.
		if (!cancelButton.ButtonEnabled && !playButton.ButtonEnabled && KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest)) )
		{	// done with City Expansion Quest
			goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, -0.2f);
			playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, 2);
			cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, 2);
		}
		
		// Item
		if (item != null)
		{
			itemInfoPanel.Visible = true;
			if (itemInfoPanelAddition != null)
			{
				// The old item panel is destroyed before a new one is made, so only one is ever
				// attached.
				itemInfoPanelAddition.Destroy();			
			}
			itemInfoPanelAddition = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
			itemInfoPanel.AddChild(itemInfoPanelAddition);
			itemInfoPanelAddition.RefreshPanel();
			itemInfoPanelAddition.transform.localPosition = new Vector3(0.7666666f, 3.033333f, -0.1f);
		}
		else
		{
			itemInfoPanel.Visible = false;
		}
		
	}
	
	/// <summary>
	/// Sets the state of the buttons and what is enabled
	/// </summary>
	public void setState(KingdomState kingdomState)
	{
		// Both buttons start disabled. Map, RaceClassChoice and Preparation enable cancel;
		// Building leaves it off.
		playButton.ButtonEnabled = false;
		cancelButton.ButtonEnabled = false;
		EventManager.AddEvent(new SetHintEvent(0));
		preparationGoldDisplay.Visible = true;
		
		switch (kingdomState)
		{
		case KingdomState.Building: 
			break;

		case KingdomState.Map: 
			cancelButton.ButtonEnabled = true;
			break;

		case KingdomState.RaceClassChoice: 
			cancelButton.ButtonEnabled = true;
			break;

		case KingdomState.Preparation: 
			cancelButton.ButtonEnabled = true;
			break;
			
		}

		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();
		
		// only show the go button when we have selected a race, class, and dungeon first.
		if (InfoCarrier.GetInfoCarrier().ClassChoice != null && InfoCarrier.GetInfoCarrier().RaceChoice != null && InfoCarrier.GetInfoCarrier().Dungeon != null)
		{
			playButton.ButtonEnabled = true;
		}
		
		// Runs last, so the refresh sees the enabled states set above when it decides which
		// buttons are in front.
		RefreshPanel();
	}
}
