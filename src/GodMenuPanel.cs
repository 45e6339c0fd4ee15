/*
 * Builds the popup for one god: portrait, name, piety, one button per boon, a worship or convert
 * button and a leave button. CreateNew stores the god, populates the panel, refreshes it and
 * registers it as a popup. RefreshPanel then decides each time what is clickable. It chooses
 * between worship and convert, and it enables boon buttons by piety cost, used flag and
 * CheckSpecialConditions. Because earlier events are cleared and rebound on every refresh, the
 * panel can be refreshed repeatedly. Leaving, by button or PlayerInteract, queues a close and a
 * GodMenuShortcutEvent with keyDown false.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodMenuPanel : InfoPanelBase 
{
	
	/// <summary>
	/// Boon buttons are filled in PopulatePanel in the same order as god.Boons. RefreshPanel
	/// indexes both lists with the same i.
	/// </summary>
	public DDGameObject bgImg;
	protected PaperTextButton worshipButton;
	protected PaperTextButton closeButton;
	protected List<ButtonBase> boonButtons;
	protected GodBase god;
	protected StatDisplay pietyDisplay;
	protected StatDisplay pietyCostDisplay;
	protected TextMeshBase currentMessage;
	protected TextMeshBase godName;
	protected SpriteBase godPortrait;
	/// <summary>
	/// The effect manager whose portrait the description text is positioned against. It can be
	/// replaced through the Effects setter.
	/// </summary>
	protected BoonEffectManager effects;
	protected DDGameObject effectPortrait;
	
	public GodMenuPanel()
	{
	}
	
	public GodBase God
	{
		get
		{
			return god;
		}
	}
	
	public BoonEffectManager Effects
	{
		get
		{
			return effects;	
		}
		set
		{
			effects = value;	
		}
	}
	
	public TextMeshBase CurrentText
	{
		get
		{
			return currentMessage;	
		}
	}
	
	public StatDisplay PietyCostDisplay
	{
		get
		{
			return pietyCostDisplay;	
		}
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// Interacting closes the menu. It queues the same two events as the leave button.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		EventManager.AddEvent(new UIClosePanelEvent(this));
		EventManager.AddEvent(new GodMenuShortcutEvent(GameManager.player, false));
	}
	
	/// <summary>
	/// god must be assigned before PopulatePanel, which reads its name, boons and portrait. The
	/// refresh then applies the enable rules before the panel is registered.
	/// </summary>
	public static GodMenuPanel CreateNew(GodBase _god)
	{
		GameObject newObj = new GameObject();
		GodMenuPanel newPanel = (GodMenuPanel)newObj.AddComponent(typeof(GodMenuPanel));
		newPanel.god = _god;
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		
		return newPanel;
	}
	
	protected override void PopulatePanel()
	{
		Color textColor = new Color(0.24f, 0.12f, 0f);

		// A neutral description: an empty name, the god's description and no effects. It is shown
		// at start and restored on every mouseOut.
		BoonInfo tempInfo = new BoonInfo();
		tempInfo.name = string.Empty;
		tempInfo.description = god.Description;
		tempInfo.displayEffects = new BoonEffectManager();
		EventManager.AddEvent(new UISetBoonDescription(tempInfo, this));
		SpriteBase uiBackground = SpriteLoader.GetSpriteLoader().CreatePaperSprite(16.5f, 16.5f, 0);
		SetBackground(uiBackground);
		
		this.Visible = true;
		
		// Centres the panel on the point (10, 10). The panel origin is offset by half its width
		// and height.
		transform.position = new Vector3(10f - (this.Width / 2), 10f - (this.Height / 2), -10f);
		godPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(god.PortraitNum, 10f, 5f);
		AddChild(godPortrait);
		godPortrait.transform.localPosition = new Vector3(this.Width - godPortrait.Width - 0.5f, this.Height - 0.5f - godPortrait.Height, -0.1f);
		
		godName = TextMeshBase.CreateNew("fonts/PortCred_28");
		godName.DefaultColor = textColor;
		AddChild(godName);
		godName.Text = god.Name;
		// Centres the name in the space left of the portrait, since half the portrait's x is the
		// midpoint of that area.
		godName.transform.localPosition = new Vector3(godPortrait.transform.localPosition.x / 2f- godName.Width/2f, this.Height - 1f, -0.5f);
		
		pietyDisplay = StatDisplay.CreateNew(3087, "fonts/PortCred_16");

		pietyDisplay.TextColor = textColor;
		
		
		AddChild(pietyDisplay);
		pietyDisplay.transform.localPosition = new Vector3(2f, Height - 4f, -0.1f);
		pietyDisplay.Text = GameManager.player.Piety.ToString();
		pietyDisplay.Horizontal = true;
		pietyDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerPiety");
		
		boonButtons = new List<ButtonBase>();
		// i starts at 1, so even the first button sits below the portrait top. With a button
		// height of 1, each row is 1.75 lower: the first is at portraitY − 1.5 and the second at
		// portraitY − 3.25.
		int i = 1;
		foreach (BoonInfo boon in god.Boons)
		{
			PaperTextButton tempButton = PaperTextButton.CreateNew(5f, 1f, boon.name, 0, "fonts/DDcalli_18");
			AddChild(tempButton);
			tempButton.transform.localPosition = new Vector3(0.5f, godPortrait.transform.localPosition.y + 0.25f - ((tempButton.Height + 0.75f) * i), -0.2f);
			// These initial events are discarded by RefreshPanel, which clears and rebinds them.
			tempButton.AddEvent(MouseEventType.mouseRelease, boon.boonEventType, new object[] {boon.cost, god});
			tempButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] {this});
			tempButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {boon, this});
			tempButton.AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] {tempInfo, this});
			
			// Each boon gets its own hidden 1×1 holder at the same spot as effectPortrait. The
			// boon's effect manager is bound to it, and Destroy later unbinds it.
			DDGameObject tempImg = DDGameObject.CreateNew(1, 1);
			AddChild(tempImg);
			tempImg.transform.localPosition = new Vector3(6.5f, godPortrait.transform.localPosition.y - 1f - tempImg.Height, -0.2f);
			boon.displayEffects.SetPortrait(tempImg, true);
			tempImg.Visible = false;
			boonButtons.Add(tempButton);
			i++;
		}
		
		SpriteBase paperText = SpriteLoader.GetSpriteLoader().CreatePaperSprite(10f, 8f, 1);
		AddChild(paperText);
		paperText.transform.localPosition = new Vector3(6f, godPortrait.transform.localPosition.y - 0.5f - paperText.Height, -0.01f);
		effectPortrait = DDGameObject.CreateNew(1, 1);
		AddChild(effectPortrait);
		effectPortrait.Visible = false;
		effectPortrait.transform.localPosition = new Vector3(6.5f, godPortrait.transform.localPosition.y - 1f - effectPortrait.Height, -0.2f);
		// The panel's own effect manager starts empty. RefreshPanel uses its portrait to place the
		// description text.
		effects = new BoonEffectManager();
		effects.SetPortrait(effectPortrait, true);		
		effectPortrait.Visible = false;
		currentMessage = TextMeshBase.CreateNew();
		currentMessage.DefaultColor = textColor;
		AddChild(currentMessage);
		currentMessage.Width = 10f;
		currentMessage.Text = god.Description;
		currentMessage.transform.localPosition = new Vector3(6.5f, effectPortrait.transform.localPosition.y - 2f, -2f);
		currentMessage.Visible = false;
		
		pietyCostDisplay = StatDisplay.CreateNew(3087, "fonts/PortCred_16");
		pietyCostDisplay.TextColor = textColor;
		AddChild(pietyCostDisplay);
		pietyCostDisplay.transform.localPosition = new Vector3(paperText.transform.localPosition.x + paperText.Width - 3.5f, paperText.transform.localPosition.y + 0.5f, -0.2f);
		pietyCostDisplay.Text = "0";
		pietyCostDisplay.Horizontal = true;
		pietyCostDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PietyCost");
		pietyCostDisplay.Visible = false;
		
		// Default binding is plain worship. RefreshPanel replaces these events with conversion
		// ones when another god's handler is active.
		worshipButton = PaperTextButton.CreateNew(6f, 1.5f, textManager.GetText("God_Worship"), 0);
		AddChild(worshipButton);
		worshipButton.transform.localPosition = new Vector3(6f, 0.5f, -0.2f);
		worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(WorshipGodEvent), new object[] {god.HandlerType, god});
		worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] {this});
		worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshTabPanelsEvent), new object[0]);
		worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {god.WorshipBoon, this});
		worshipButton.AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] {tempInfo, this});
		DDGameObject worshipImg = DDGameObject.CreateNew(1, 1);
		AddChild(worshipImg);
		worshipImg.transform.localPosition = new Vector3(6.5f, godPortrait.transform.localPosition.y - 1f - worshipImg.Height, -0.2f);
		god.WorshipBoon.displayEffects.SetPortrait(worshipImg, true);
		worshipImg.Visible = false;
		
		closeButton = PaperTextButton.CreateNew(3f, 1, textManager.GetText("God_Leave"), 0);
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(worshipButton.transform.localPosition.x + worshipButton.Width + 0.5f, worshipButton.transform.localPosition.y, -0.2f);
		closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] {this});
		closeButton.AddEvent(MouseEventType.mouseRelease, typeof(GodMenuShortcutEvent), new object[] {GameManager.player, false});
		
		
		
		// Special case for New God !
		
		
		if (god.GetType() == typeof(GodPactmaker))
		{
			// Pactmaker moves the worship button to local y 66, far above the other controls.
			worshipButton.transform.localPosition = new Vector3(2f, 66f, -0.1f);

			
			
			// A PactmakerHandler is added only when none is registered yet, so reopening this menu
			// does not stack handlers.
			if (EventManager.GetHandlerByType(typeof(PactmakerHandler)) == null)
			{
				EventManager.AddHandler(new PactmakerHandler(god));
				
			}
		}
		EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
	}
	
	/// <summary>
	/// Returns true for any event type not listed. Each listed type first sets the result to false
	/// and then sets it back to true only if its requirement holds. An unmet condition therefore
	/// disables the boon even when piety is enough.
	/// </summary>
	private bool CheckSpecialConditions(System.Type _boonEvent)
	{
		bool returnValue = true;
		
		// fury requires the full Taurog set and no active death protection
		if (_boonEvent == typeof(BoonFuryEvent))
		{
			returnValue = false;
			PlayerObject tempPlayer = GameManager.player;
			GameEventHandler tempHandler = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
			if (tempHandler == null && tempPlayer.Inventory.HasItemType(typeof(TaurogBladeItem)) && tempPlayer.Inventory.HasItemType(typeof(TaurogArmourItem))
				&& tempPlayer.Inventory.HasItemType(typeof(TaurogShieldItem)) && tempPlayer.Inventory.HasItemType(typeof(TaurogHelmetItem)))
			{
				returnValue = true;	
			}
		}
		
		// health boost requires a health potion
		if (_boonEvent == typeof(BoonHealthBoostEvent))
		{
			returnValue = false;
			PlayerObject tempPlayer = GameManager.player;
			if (tempPlayer.Inventory.HasItemType(typeof(HealthPotionItem)))
			{
				returnValue = true;
			}			
		}
		
		// Reflex uses the same test as the health boost, requiring a health potion in the
		// inventory.
		if (_boonEvent == typeof(BoonReflexEvent))
		{
			returnValue = false;
			PlayerObject tempPlayer = GameManager.player;
			if (tempPlayer.Inventory.HasItemType(typeof(HealthPotionItem)))
			{
				returnValue = true;
			}			
		}
		
		// mana boost requires a mana potion
		if (_boonEvent == typeof(BoonManaBoostEvent))
		{
			returnValue = false;
			PlayerObject tempPlayer = GameManager.player;
			if (tempPlayer.Inventory.HasItemType(typeof(ManaPotionItem)))
			{
				returnValue = true;
			}			
		}
		
		// blood tithe requires at least 6 max HP
		if (_boonEvent == typeof(BoonBloodTitheEvent))
		{
			returnValue = false;
			PlayerObject tempPlayer = GameManager.player;
			// HealthMax must be above 5: 5 fails and 6 passes.
			if (tempPlayer.HealthMax > 5)
			{
				returnValue = true;
			}			
		}

		//absolution requires room for a prayer bead and a level-appropriate non-boss, non-undead enemy
		if (_boonEvent == typeof(BoonAbsolutionEvent))
		{
			returnValue = false;
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
			{
				// Scans every grid cell for an enemy at or below the player's level that is
				// neither a boss nor undead. Only whether such an enemy exists affects the result.
				EnemyBase lowestEnemy = null;
				GridLevel currentLevel = GameManager.gridManager.CurrentGrid;
				for (int i = 0; i < currentLevel.xBlocks; i++)
				{
					for (int j = 0; j < currentLevel.yBlocks; j++)
					{
						EnemyBase tempBase = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
						if (tempBase != null && tempBase.Level <= GameManager.player.Level && tempBase.IsBoss == false && !tempBase.Effects.CheckEffect(typeof(UndeadEffect)))
						{
							if (lowestEnemy == null)
							{
								lowestEnemy = tempBase;
							}
							if (lowestEnemy.Level > tempBase.Level)
							{
								lowestEnemy = tempBase;
							}
						}
					}
				}
				if (lowestEnemy != null)
				{
					returnValue = true;
				}
			}
		}

		//cleansing requires room for a prayer bead
		if (_boonEvent == typeof(BoonCleansingEvent))
		{
			returnValue = false;
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
			{
				returnValue = true;
			}
		}
		
		//protection requires room for a prayer bead
		if (_boonEvent == typeof(BoonProtectionEvent))
		{
			returnValue = false;
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
			{
				returnValue = true;
			}
		}

		// you can wipe wall only if you have revealed at least 3 walls
		if (_boonEvent == typeof(BoonWallWipeEvent))
		{
			returnValue = false;
			int count = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
			if (count >= 3)
			{
				returnValue = true;
			}			
		}

		// you can enhance stone skin only if you have revealed at least 3 walls
		if (_boonEvent == typeof(BoonStoneSkinEvent))
		{
			returnValue = false;
			int count = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
			if (count >= 3)
			{
				returnValue = true;
			}			
		}

		// you can enhance stone form only if you have revealed at least 10 walls
		if (_boonEvent == typeof(BoonStoneFormEvent))
		{
			returnValue = false;
			int count = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
			if (count >= 10)
			{
				returnValue = true;
			}			
		}

		// you can enhance stone fist only if you have revealed at least 20 walls
		if (_boonEvent == typeof(BoonStoneFistEvent))
		{
			returnValue = false;
			int count = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
			if (count >= 20)
			{
				returnValue = true;
			}			
		}

		// you can enhance stone heart only if you have revealed at least 15 walls
		if (_boonEvent == typeof(BoonStoneHeartEvent))
		{
			returnValue = false;
			int count = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
			if (count >= 15)
			{
				returnValue = true;
			}			
		}
		
		return returnValue;
	}
	
	public override void RefreshPanel()
	{		
		base.RefreshPanel();
		
		// With effects to show, the text goes 0.5 below the effect portrait. With none, it moves
		// up to the portrait's top edge and takes its place. If Effects has no portrait, the
		// panel's own effectPortrait is used.
		if (Effects.Count > 0)
		{
			if (Effects.Portrait != null)
			{
				CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, Effects.Portrait.transform.localPosition.y - 0.5f, CurrentText.transform.localPosition.z);
			}
			else
			{
				CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, effectPortrait.transform.localPosition.y - 0.5f, CurrentText.transform.localPosition.z);
			}
		}
		else
		{
			if (Effects.Portrait != null)
			{
				CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, Effects.Portrait.transform.localPosition.y + Effects.Portrait.Height, CurrentText.transform.localPosition.z);
			}
			else
			{
				CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, effectPortrait.transform.localPosition.y + effectPortrait.Height, CurrentText.transform.localPosition.z);
			}
		}
		
		// Check to see if you're even worshipping 
		bool worshipping = false;
		// If no god handler is registered at all, the player worships nobody and may worship this
		// god. If this god's handler is the one registered, neither branch runs and the worship
		// button ends up disabled.
		if (EventManager.GetHandlerByType(typeof(BaseGodHandler)) == null)
		{
			worshipping = true;
		}	
		else if (EventManager.GetHandlerByType(god.HandlerType) == null)
		{
			// if you're worshipping another god -- change the text
			worshipping = false;	
			worshipButton.Text = textManager.GetText("God_Convert");
			worshipButton.ClearAllEvents();
			worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {god.ConvertBoon, this});
			
			// Conversion costs half the player's piety, with a minimum of 25. Piety 80 costs 40,
			// while piety 30 gives 15, which is raised to 25.
			int convert = Mathf.FloorToInt(GameManager.player.Piety / 2);
			if (convert < 25)
			{
				convert = 25;
			}
			worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(ConvertGodEvent), new object[] {god.HandlerType, god, convert});
			worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] {this});			
			
			//If the player has enough piety...
			if (GameManager.player.Piety >= 50)
			{

				worshipButton.ButtonEnabled = true;
				worshipping = true;
			}
			
			// The PaladinHolyWorkEffect check runs after the piety check and overrides it. The
			// button is disabled, and its only remaining event is a hover showing the paladin's
			// non-conversion text.
			if (GameManager.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect)))
			{
				worshipButton.ButtonEnabled = false;
				worshipping = false;
				worshipButton.ClearAllEvents();
				worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {ClassPaladin.paladinNonConversionBoon, this});
			}
		}
		
		// A ClassGoatMan player can never worship or convert, whatever the earlier checks gave.
		if(GameManager.player.Class.GetType() == typeof(ClassGoatMan))
		{
			worshipping = false;
		}
		
		worshipButton.ButtonEnabled = worshipping;
		pietyDisplay.Text = GameManager.player.Piety.ToString();
		
		// Boons are active only for the god whose handler is registered, or always for Pactmaker.
		if (god.GetType() == typeof(GodPactmaker) || EventManager.GetHandlerByType(god.HandlerType) != null)
		{
			// in the Menu - reset boons
			for (int i = 0; i < god.Boons.Count; i++)
			{
				bool specialBool = false;
				
				// Clearing first keeps events from piling up across refreshes, since every path
				// below adds fresh ones.
				boonButtons[i].ClearAllEvents();
				if (GameManager.player.Piety >= god.Boons[i].cost)
				{
					if (!god.Boons[i].used)
					{
						if (CheckSpecialConditions(god.Boons[i].boonEventType))
						{
							specialBool = true;
							// A boon is clickable only when piety covers its cost, it is not used
							// and CheckSpecialConditions passes. All three are checked again on
							// every refresh.
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, god.Boons[i].boonEventType, new object[] {god.Boons[i].cost, god, god.Boons[i].name});
							BoonInfo boon = god.Boons[i];
							boon.cost = boon.cost + boon.costIncrease;
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(UISetBoonDescription), new object[] {boon, this});
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] {this});
						}
					}
				}
				boonButtons[i].AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {god.Boons[i], this});
				
				
				// For Binlor, when a boon fails its special condition, the mouseOut description
				// handler is removed and a mouseOver one is added.
				if (specialBool == false && god.GetType() == typeof(GodBinlor))
				{
					if (!CheckSpecialConditions(god.Boons[i].boonEventType))
					{
						
						boonButtons[i].RemoveEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription));
						
						boonButtons[i].AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {god.Boons[i], this});
					}	
				}
				
				
				
				BoonInfo tempInfo = new BoonInfo();
				tempInfo.name = string.Empty;
				tempInfo.description = god.Description;
				tempInfo.displayEffects = new BoonEffectManager();
				boonButtons[i].AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] {tempInfo, this});
				// The enabled state follows specialBool, which becomes true only when the release
				// events were bound above.
				boonButtons[i].ButtonEnabled = specialBool;
				
			}
		}
		else
		{
			// not worshipping - hide boons
			for (int i = 0; i < god.Boons.Count; i++)
			{
				// Without worship, every boon button is disabled but keeps whatever events it had.
				boonButtons[i].ButtonEnabled = false;
			}
			
		}
	}
	
	/// <summary>
	/// Each boon's effect manager belongs to the god, not the panel. Its portrait binding to this
	/// panel's child holder is cleared before the base destroys the panel.
	/// </summary>
	public override void Destroy()
	{
		foreach (BoonInfo boon in god.Boons)
		{
			boon.displayEffects.ClearPortrait();	
		}
		base.Destroy();
	}
}
