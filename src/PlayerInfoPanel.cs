/*
 * Builds the player's side panel and keeps it current: a portrait, name and race/class text,
 * rotary counters for gold, piety, conversion and damage, and stat bars for health, mana and
 * experience. CreateNew attaches the component to a new GameObject, stores the player and
 * interface manager, then runs PopulatePanel and RefreshPanel, which both read those fields.
 * PopulatePanel ends by registering a PlayerInfoPanelHandler with the EventManager, and Destroy
 * unregisters it. Simulated events make the handler set bar preview values to show a predicted
 * outcome. Real events make it write actual values, or reset previews to the live values.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// The widgets are kept in protected fields and exposed through read-only properties so
/// PlayerInfoPanelHandler can update them after PopulatePanel has created them.
/// </summary>
public class PlayerInfoPanel : InfoPanelBase {

	protected TextMeshBase playerName;
	protected TextMeshBase playerRaceClass;
	
	protected StatBarSpriteDisplay healthBar;
	protected StatBarSpriteDisplay manaBar;
	protected StatBarSpriteDisplay expBar;
	protected StatDisplay healthDisplay;
	protected StatDisplay manaDisplay;
	
	protected RotaryStatDisplay goldDisplay;
	protected RotaryStatDisplay pietyDisplay;
	protected RotaryStatDisplay conversionDisplay;
	protected RotaryStatDisplay damageDisplay;
	
	protected ButtonBase convertButton;
	protected ButtonBase portraitButton;
	
	protected SpriteBase playerPortrait;

	protected PlayerInfoPanelHandler panelHandler;

	protected ButtonBase menuButton;

	/// <summary>
	/// PopulatePanel reads race, class, gold, piety, damage and stat values from this object, so it
	/// must be assigned before PopulatePanel runs.
	/// </summary>
	public PlayerObject player;
	public InterfaceManager interfaceManager;


	
	/// <summary>
	/// None of these getters create anything; they return null until PopulatePanel has run.
	/// </summary>
	public StatDisplay HealthDisplay {
		get {return healthDisplay;}
	}
	public StatBarSpriteDisplay HealthBar {
		get {return healthBar;}
	}
	public StatBarSpriteDisplay ManaBar {
		get {return manaBar;}
	}
	public StatBarSpriteDisplay ExpBar {
		get {return expBar;}
	}

	public RotaryStatDisplay DamageDisplay {
		get {return damageDisplay;}
	}
	public RotaryStatDisplay PietyDisplay {
		get {return pietyDisplay;}
	}
	public RotaryStatDisplay GoldDisplay {
		get {return goldDisplay;}
	}
	public RotaryStatDisplay ConversionDisplay {
		get {return conversionDisplay;}
	}
	public SpriteBase Portrait {
		get {return playerPortrait;}
	}

	/// <summary>
	/// The RemoveOn value is assigned after the base setup runs, so Never is the value left in
	/// place once setup finishes.
	/// </summary>
	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// Order matters here: the fields are set before PopulatePanel because every widget reads
	/// player, and RefreshPanel runs last because it repositions text created by PopulatePanel.
	/// </summary>
	public static PlayerInfoPanel CreateNew(InterfaceManager _interfaceManager, PlayerObject _player) {
		GameObject panelObj = new GameObject();
		PlayerInfoPanel panelScript = (PlayerInfoPanel)panelObj.AddComponent(typeof(PlayerInfoPanel));
		
		panelScript.player = _player;
		panelScript.interfaceManager = _interfaceManager;

		panelScript.PopulatePanel();
		panelScript.RefreshPanel();

		return panelScript;
	}
	
	// Populate the panel with it's image backdrop and buttons
	protected override void PopulatePanel() {
		// Sprite sizes here and below are the atlas rectangle sizes divided by 30, so the 208 by
		// 316 region becomes about 6.93 by 10.53.
		SpriteBase textbox = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", 
		                                                                 new Vector4(0f, 1f, 208, 316f), 
		                                                                 208 / 30f, 316 / 30f);
		SetBackground(textbox);
		backGround.transform.localPosition = new Vector3(-0.3f, -0.5f, 0.1f);

		
		// Width and Height are assigned directly here and are not taken from the backdrop sprite's
		// size.
		Width = 200f;
		Height = 273f;

		playerName = TextMeshBase.CreateNew();
		playerName.Text = GameManager.player.PlayerName;
		playerName.DefaultColor = Color.black;
		AddChild(playerName);
		// Centres the name on x = 4.3 by subtracting half the text width, so a name 3 units wide
		// starts at 2.8; the width is read after Text is set so it matches the new string.
		playerName.transform.localPosition = new Vector3(4.3f - (playerName.Width / 2), 8.833333333f, -2f);

		playerRaceClass = TextMeshBase.CreateNew();
		playerRaceClass.Text = player.Race.Name + " " + player.Class.Name;
		playerRaceClass.DefaultColor = Color.black;
		AddChild(playerRaceClass);
		playerRaceClass.transform.localPosition = new Vector3(4.3f - (playerRaceClass.Width / 2), 4.1f, -2f);

		InterfaceAnchor anchor;

		// The path is the portrait folder, then the race's PortraitName as a subfolder, then the
		// class's PortraitName, so a race "A" and class "B" give "textures/Portraits/A/B".
		string playerPortraitPath = "textures/Portraits/";
		
		playerPortraitPath += player.Race.PortraitName + "/";
		playerPortraitPath += player.Class.PortraitName;
		
		playerPortrait = SpriteLoader.GetSpriteLoader().CreateSprite(playerPortraitPath, 
		                                                             new Vector4(0, 0, 128, 128), 128 / 32f, 128 / 32f);
		AddChild(playerPortrait);
		playerPortrait.transform.localPosition = new Vector3(2.366666667f, 4.366666667f, -1.6f);
		// The same sprite is handed to the player object, and the effects-list handler later gives
		// it back to the player's effects with SetPortrait.
		player.SetPortrait(playerPortrait);

		// An invisible button covering the portrait's x and y takes the mouse input for it. A
		// click sends UIPlayerEffectsEvent with true, and a release or mouse-out sends it with
		// false, so the expanded effect list stays open only while the button is held.
		portraitButton = GhostButton.CreateNew(128 / 32f, 128 / 32f);
		AddChild(portraitButton);
		portraitButton.transform.localPosition = new Vector3(2.366666667f, 4.366666667f, 1f);
		portraitButton.ToolTip = TextManager.getTextManager().GetText("UI_PlayerExpandEffectList");
		portraitButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
		portraitButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
		portraitButton.AddEvent(MouseEventType.mouseClick, typeof(UIPlayerEffectsEvent), new System.Object[] {true});
		portraitButton.AddEvent(MouseEventType.mouseRelease, typeof(UIPlayerEffectsEvent), new System.Object[] {false});
		portraitButton.AddEvent(MouseEventType.mouseOut, typeof(UIPlayerEffectsEvent), new System.Object[] {false});
		
		
		
		
		// Each rotary counter is followed by a named InterfaceAnchor placed relative to it. Here
		// the anchor sits one unit to the right of the gold counter.
		goldDisplay = RotaryStatDisplay.CreateNew(2.5f, 1f, new Vector2());
		AddChild(goldDisplay);
		goldDisplay.transform.localPosition = new Vector3(4f/30f, 5.5f, -.5f);
		goldDisplay.SetValue(player.Gold);
		goldDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerGold");
		
		anchor = InterfaceAnchor.CreateNew("PlayerGoldDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = goldDisplay.transform.localPosition + new Vector3(1f, 0f, 0f);
		
		
		
		pietyDisplay = RotaryStatDisplay.CreateNew(2f, 1f, new Vector2());
		AddChild(pietyDisplay);
		pietyDisplay.transform.localPosition = new Vector3(4f/30f, 6.7f, -.5f);
		pietyDisplay.SetValue(player.Piety);
		pietyDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerPiety");
		
		anchor = InterfaceAnchor.CreateNew("PlayerPietyDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = pietyDisplay.transform.localPosition + new Vector3(1f, 0f, 0f);


		
		conversionDisplay = RotaryStatDisplay.CreateNew(2f, 1f, new Vector2());
		AddChild(conversionDisplay);
		conversionDisplay.transform.localPosition = new Vector3(4f/30f, 4.233333333f, -.5f);
		conversionDisplay.SetValue(player.ConversionAmount);
		// The conversion tooltip is the localized label followed by a space and the race
		// description.
		conversionDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerConversion") + " " + player.Race.Description;
		
		anchor = InterfaceAnchor.CreateNew("PlayerConversionDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = conversionDisplay.transform.localPosition + new Vector3(1f, 0f, 0f);
		
		
		
		// This counter is built with a horizontal offset of -1.133333333, and its anchor below is
		// shifted left by the same amount instead of right by one.
		damageDisplay = RotaryStatDisplay.CreateNew(2.133333333f, 1f, new Vector2(-1.133333333f,0f));
		AddChild(damageDisplay);
		damageDisplay.transform.localPosition = new Vector3(40/30f, 2.533333333f, -.5f);
		// Damage is truncated to int for the counter, while the tooltip formats the base damage,
		// the bonus percentage and the raw Damage value.
		damageDisplay.SetValue((int)player.Damage);
		damageDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerDmg"), player.AdjustedBaseDamage, player.BonusDamagePercentage, player.Damage);
		
		anchor = InterfaceAnchor.CreateNew("PlayerAttackDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = damageDisplay.transform.localPosition - new Vector3(1.133333333f, 0f, 0f);
		
		
		// Left, middle, right and background pieces for the experience bar; the background region
		// is wider (157) than the other three (116).
		SpriteBase leftSprite       = SpriteLoader.GetSpriteLoader().CreateSprite(
													"textures/UI/playerTagAtlas",
		                                             new Vector4(358, 374, 474, 397),
		                                             116 / 30f, 23/30f);
		SpriteBase middleSprite     = SpriteLoader.GetSpriteLoader().CreateSprite(
													"textures/UI/playerTagAtlas",
		                                             new Vector4(200, 374, 316, 397),
		                                             116 / 30f, 23/30f);
		SpriteBase rightSprite      = SpriteLoader.GetSpriteLoader().CreateSprite(
													"textures/UI/playerTagAtlas",
		                                             new Vector4(42, 374, 158, 397),
		                                             116 / 30f, 23 / 30f);
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().CreateSprite(
													"textures/UI/playerTagAtlas",
		                                             new Vector4(1, 401, 117, 424),
		                                             157 / 30f, 23 / 30f);
		
		// The experience bar starts with maximum ExpNextLevel and current value 0, not the
		// player's experience. The real ExperienceEvent handler and ClearPreview later write the
		// player's actual experience into it.
		expBar = StatBarSpriteDisplay.CreateNew(player.ExpNextLevel, 0,
		                                        116 / 30f, 23 / 30f,
		                                        leftSprite, middleSprite, rightSprite, backgroundSprite, 
		                                        true, false);
		
		
		AddChild(expBar);
		expBar.transform.localPosition = new Vector3(2.6f, 2.666666667f, -.5f);
		expBar.MarkerOffset = new Vector3(0, -4f/30f, 0);
		expBar.CurrentValue = 0;
		// Automatic text is turned off so the bar shows the formatted level, experience and
		// next-level string set just below, instead of its own numbers.
		expBar.AutoUpdateText = false;
		ExpBar.Text = string.Format(TextManager.getTextManager().GetText("UI_PlayerExp"), player.Level, player.Experience, player.ExpNextLevel);
		expBar.HoverPreviewNumber = true;
		expBar.AdjustableMaximum = true;
		
		// The tooltip shows HealthRegen times Level plus HealthRegenBonus, rounded by Mathf.Round,
		// which rounds halves to even. For example, a regen of 0.5 at level 5 with no bonus gives
		// 2.5, which is shown as 2.
		healthDisplay = StatDisplay.CreateNew(3081);
		AddChild(healthDisplay);
		healthDisplay.transform.localPosition = new Vector3(8f/30f, 1.3f, .5f);
		healthDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerHealth"), (int)Mathf.Round(player.HealthRegen * player.Level + player.HealthRegenBonus));
		
		anchor = InterfaceAnchor.CreateNew("PlayerHealthDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = healthDisplay.transform.localPosition;

		
		leftSprite       = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(317, 347, 474, 370),
		                                 157 / 30f, 23/30f);
		middleSprite     = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(159, 347, 316, 370),
		                                 157 / 30f, 23/30f);
		rightSprite      = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(1, 347, 158, 370),
		                                 157 / 30f, 23 / 30f);
		backgroundSprite = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(1, 401, 158, 424),
		                                 157 / 30f, 23 / 30f);
		
		// The health bar starts at maximum HealthMax with the player's current Health. Hover
		// preview numbers and an adjustable maximum are switched on for it.
		healthBar = StatBarSpriteDisplay.CreateNew(player.HealthMax, player.Health,
		                                           157 / 30f, 23 / 30f,
		                                           leftSprite, middleSprite, rightSprite, backgroundSprite,
		                                           true, true, false);
		AddChild(healthBar);
		healthBar.transform.localPosition = new Vector3(37f/30f, 1.5f, -.5f);
		healthBar.MarkerOffset = new Vector3(0,-4f/30f,0);
		healthBar.HoverPreviewNumber = true;
		healthBar.AdjustableMaximum = true;
		
		
		// The mana bar below turns on hover preview numbers but, unlike the health and experience
		// bars, does not set AdjustableMaximum.
		manaDisplay = StatDisplay.CreateNew(3079);
		AddChild(manaDisplay);
		manaDisplay.transform.localPosition = new Vector3(8f/30f, 7f/30f, .5f);
		manaDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerMana");
		
		anchor = InterfaceAnchor.CreateNew("PlayerManaDisplay", 1f, 1f);
		AddChild(anchor);
		anchor.transform.localPosition = manaDisplay.transform.localPosition;

		
		
		leftSprite       = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(317, 320, 474, 343),
		                                 157 / 30f, 23/30f);
		middleSprite     = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(159, 320, 316, 343),
		                                 157 / 30f, 23/30f);
		rightSprite      = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(1, 320, 158, 343),
		                                 157 / 30f, 23 / 30f);
		backgroundSprite = SpriteLoader.GetSpriteLoader().CreateSprite(
										"textures/UI/playerTagAtlas",
		                                 new Vector4(1, 401, 158, 424),
		                                 157 / 30f, 23 / 30f);

		manaBar = StatBarSpriteDisplay.CreateNew(player.ManaMax, player.Mana,
		                                         157 / 30f, 23 / 30f,
		                                         leftSprite, middleSprite, rightSprite, backgroundSprite,
		                                         true, true, false);
		AddChild(manaBar);
		manaBar.transform.localPosition = new Vector3(37f/30f, 14f/30f, -.5f);
		manaBar.MarkerOffset = new Vector3(0,-4f/30f,0);
		manaBar.HoverPreviewNumber = true;
		
		
		// This frame sprite uses the same x and y as the backdrop set by SetBackground but a
		// different depth, so the two overlap exactly in the plane.
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas",
		                                                                    new Vector4(210, 1, 418, 316),
		                                                                    209 / 30f, 316 / 30f);
		AddChild(background);
		background.transform.localPosition = new Vector3(-0.3f,-0.5f,-1.8f);
		
		SpriteBase normalButton = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", 
		                                                                      new Vector4(1, 426, 212, 460), 
		                                                                      211 / 30f, 34 / 30f);
		SpriteBase overButton = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", 
		                                                                    new Vector4(213, 426, 424, 460), 
		                                                                    211 / 30f, 34 / 30f);
		SpriteBase downButton = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", 
		                                                                    new Vector4(1, 461, 212, 495), 
		                                                                    211 / 30f, 34 / 30f);

		// The menu button has normal, hover and pressed sprites, and a text mesh centred on it.
		TextMeshBase menuTextMesh = TextMeshBase.CreateNew("fonts/DDcalli_18");
		menuTextMesh.Text = textManager.GetText("System_Menu");

		menuButton = ButtonBase.CreateNew(211 / 30f, 34 / 30f, 
		                                         normalButton, overButton, downButton);
		AddChild(menuButton);
		menuButton.transform.localPosition = new Vector3(0, 9f, 1f);
		// UIShowMenuEvent is queued on mouse release with an empty argument array.
		menuButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMenuEvent), new System.Object[0]);
		menuButton.AddChild(menuTextMesh);
		// Centres the label: x is half the button width minus half the text width, so a 2-unit
		// label on the 7.03-unit button starts at about 2.52. y adds half the text height to half
		// the button height, less 0.1.
		menuTextMesh.transform.localPosition = new Vector3(menuButton.Width / 2 - menuTextMesh.Width / 2, menuButton.Height / 2 + menuTextMesh.Height / 2 - 0.1f, -0.1f);


		// The handler is created and registered only after every widget exists, because its
		// methods read the bars and counters directly through the panel's properties.
		panelHandler = new PlayerInfoPanelHandler(this);
		EventManager.AddHandler(panelHandler);
		
	}
	
	/// <summary>
	/// Called once from CreateNew and again after every real ExperienceEvent. It re-reads the name
	/// and re-centres it, since a new string changes the text width.
	/// </summary>
	public override void RefreshPanel() {
		base.RefreshPanel();

		playerName.Text = GameManager.player.PlayerName;
		playerName.transform.localPosition = new Vector3(4.3f - (playerName.Width / 2), 8.833333333f, -2f);
	}
	/// <summary>
	/// The handler is removed before the base teardown so no later event reaches the panel's
	/// destroyed widgets.
	/// </summary>
	public override void Destroy() 
	{
		EventManager.RemoveHandler(panelHandler);
		base.Destroy();
	}
}






/// <summary>
/// The constructor fills two lists. Types in simulatedTypeList are routed to the
/// ProcessSimulatedGameEvent overloads, which only set preview values. Types in typeList go to
/// ProcessGameEvent, which applies real values or clears previews. ExperienceEvent is in both
/// lists, so it has one overload of each kind.
/// </summary>
public class PlayerInfoPanelHandler : GameEventHandler {
	protected PlayerInfoPanel panel;
	/// <summary>
	/// Null until the first time the effect list is shown; it holds the larger sprite used while
	/// the list is expanded.
	/// </summary>
	protected SpriteBase altEffectPortrait = null;
	
	public PlayerInfoPanelHandler(PlayerInfoPanel _panel) : base(1000) {
		panel = _panel;

		
		simulatedTypeList.Add(typeof(SpendManaEvent));
		simulatedTypeList.Add(typeof(CheckManaEvent));
		simulatedTypeList.Add(typeof(ExperienceEvent));
		simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
		simulatedTypeList.Add(typeof(LoadHealGlyphEvent));
		simulatedTypeList.Add(typeof(QuaffManaPotionEvent));
		simulatedTypeList.Add(typeof(PlayerHealthEvent));
		simulatedTypeList.Add(typeof(PlayerManaEvent));
		simulatedTypeList.Add(typeof(CrystalBallUseEvent));
		
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(ExperienceEvent));
		typeList.Add(typeof(UIUpdatePlayerHealthEvent));
		typeList.Add(typeof(UIUpdatePlayerManaEvent));
		typeList.Add(typeof(UIPlayerDamageEvent));
		typeList.Add(typeof(PlayerPietyEvent));
		typeList.Add(typeof(SpendGoldEvent));
		typeList.Add(typeof(SetStartingGoldEvent));
		typeList.Add(typeof(EarnGoldEvent));
		typeList.Add(typeof(MouseOverGridEvent));
		typeList.Add(typeof(EnemyPredictionEvent));
		typeList.Add(typeof(PlayerConvertItemEvent));
		typeList.Add(typeof(UIUpdatePlayerConversionEvent));
		typeList.Add(typeof(UIRefreshTabPanelsEvent));
		typeList.Add(typeof(UIPlayerEffectsEvent));
		typeList.Add(typeof(UIChangeTabEvent));
		typeList.Add(typeof(UIProcessAttackInfoEvent));	// After RandomPreview/PredictCombatResult, Before UIMoveSpriteToPositionAnchor
		typeList.Add(typeof(InventoryMouseOverItemEvent));
		typeList.Add(typeof(InventoryMouseExitItemEvent));
		typeList.Add(typeof(UINoPredictionEvent));
		
	}

	// Simulated events here...

	public void ProcessSimulatedGameEvent(SpendManaEvent _event) {
		// Spending and checking mana share one preview path driven by the event's cost.
		UpdateManaBar(_event.player, _event.manaCost);
	}

	public void ProcessSimulatedGameEvent(CheckManaEvent _event) {
		UpdateManaBar(_event.player, _event.manaCost);
	}

	/// <summary>
	/// Previews mana after the cost, clamped at zero: 5 mana with a cost of 8 previews 0. If the
	/// current player's class is sorcerer, it also previews a health gain of twice the cost, capped
	/// at HealthMax: 40 of 50 health with a cost of 8 gives 56, capped to 50. The health bar is
	/// touched only when the value would change, so at full health it keeps its state.
	/// </summary>
	private void UpdateManaBar(PlayerObject _player, int _manaCost) {
		int newMana = _player.Mana - _manaCost;
		if (newMana < 0) {
			newMana = 0;
		}
		panel.ManaBar.PreviewValue = newMana;

		if (GameManager.player.Class.GetType() == typeof(ClassSorcerer)) {
			int healthGain = _manaCost * 2;
			int newHealth = _player.Health;
			newHealth += healthGain;
			if (newHealth > _player.HealthMax) {
				newHealth = _player.HealthMax;
			}
			
			if (newHealth != _player.Health) {
				panel.HealthBar.CurrentValue = _player.Health;
				panel.HealthBar.PreviewValue = newHealth;
			}
		}
	}

	
	/// <summary>
	/// Shows the experience gain as a preview from the current amount: 30 experience plus a
	/// 12-point event previews 42.
	/// </summary>
	public void ProcessSimulatedGameEvent(ExperienceEvent _event) {
		int newExp = _event.player.Experience + _event.experience;
		
		panel.ExpBar.CurrentValue = _event.player.Experience;
		panel.ExpBar.PreviewValue = newExp;
	}

	
	/// <summary>
	/// The event already carries the final health and mana. Each bar is moved only when its final
	/// value differs from the player's current value.
	/// </summary>
	public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event) {
		
		if (_event.finalPlayerHealth != _event.player.Health) {
			panel.HealthBar.CurrentValue = _event.player.Health;
			panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
		}
		
		if (_event.finalPlayerMana != _event.player.Mana) {
			panel.ManaBar.CurrentValue = _event.player.Mana;
			panel.ManaBar.PreviewValue = _event.finalPlayerMana;
		}
	}

	
	/// <summary>
	/// Previews mana plus the ball's charges, capped at ManaMax: 3 mana with 10 charges and a
	/// maximum of 8 previews 8. The current value is set even when nothing would change.
	/// </summary>
	public void ProcessSimulatedGameEvent(CrystalBallUseEvent _event) {
		
		panel.ManaBar.CurrentValue = _event.player.Mana;
		panel.ManaBar.PreviewValue = Mathf.Min(_event.player.ManaMax, _event.crystalBall.manaCharges + _event.player.Mana);
	}
	
	// Temporarily copied into here so player has proper preview info.
	// Should not have to for Priest, but the calculations are a little convoluted and this allows immediate display.
	public void ProcessSimulatedGameEvent(LoadHealGlyphEvent _event) {
		// Heals Level times 4, or Level times 5 for a paladin, and a sorcerer adds twice the
		// glyph's mana cost on top. A level 3 sorcerer with a 5-cost glyph heals 12 + 10 = 22. The
		// result is capped at HealthMax.
		int healthRestored = _event.player.Level * 4;

		if (GameManager.player.Class.GetType() == typeof(ClassPaladin)) {
			healthRestored = _event.player.Level * 5;
		}
		if (GameManager.player.Class.GetType() == typeof(ClassSorcerer)) {
			healthRestored += _event.glyphItem.ManaCost * 2;
		}
		
		
		int newHealth = _event.player.Health;
		newHealth += healthRestored;
		if (newHealth > _event.player.HealthMax) {
			newHealth = _event.player.HealthMax;
		}
		
		if (newHealth != _event.player.Health) {
			panel.HealthBar.CurrentValue = _event.player.Health;
			panel.HealthBar.PreviewValue = newHealth;
		}
	}
	
	
	/// <summary>
	/// Same shape as the health potion preview: final values come from the event, and only bars
	/// that would change are updated.
	/// </summary>
	public void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event) {
		
		if (_event.finalPlayerHealth != _event.player.Health) {
			panel.HealthBar.CurrentValue = _event.player.Health;
			panel.HealthBar.PreviewValue = _event.finalPlayerHealth;
		}
		
		if (_event.finalPlayerMana != _event.player.Mana) {
			panel.ManaBar.CurrentValue = _event.player.Mana;
			panel.ManaBar.PreviewValue = _event.finalPlayerMana;
		}
	}

	
	public void ProcessSimulatedGameEvent(PlayerHealthEvent _event) {
		// The preview is the event's health plus its change, with no clamping to zero or to the
		// maximum here.
		panel.HealthBar.PreviewValue = _event.currentHealth + _event.healthChange;
	}

	
	public void ProcessSimulatedGameEvent(PlayerManaEvent _event) {
		// Same as the health preview but for mana, also without clamping.
		panel.ManaBar.PreviewValue = _event.currentMana + _event.manaChange;
	}

	
	// ==============================================================
	// All UI based events that may start the _simulation process or
	// require it to be eliminated.
	// ==============================================================
	public void ClearPreview() {
		// Several UI events call this to remove previews: enemy prediction, grid hover, tab
		// change, tab refresh, and inventory hover in and out. Each preview is copied from the
		// current value just written, so it lands on the live value.
		panel.HealthBar.CurrentValue = panel.player.Health;					// Every time we preview we set these to preview values.
		panel.HealthBar.PreviewValue = panel.HealthBar.CurrentValue;		// Clear that stuff out!
		panel.ManaBar.CurrentValue = panel.player.Mana;
		panel.ManaBar.PreviewValue = panel.ManaBar.CurrentValue;
		panel.ExpBar.CurrentValue = panel.player.Experience;
		panel.ExpBar.PreviewValue = panel.ExpBar.CurrentValue;
	}

	/// <summary>
	/// Shared by the spend, starting-gold and earn-gold events; each rereads the player's total
	/// instead of applying a difference.
	/// </summary>
	protected void UpdateGoldDisplay(PlayerObject _player) {
		panel.GoldDisplay.SetValue(_player.Gold);
	}
	
	public void ProcessGameEvent(SpendGoldEvent _event) {
		UpdateGoldDisplay(_event.player);
	}
	
	public void ProcessGameEvent(SetStartingGoldEvent _event) {
		UpdateGoldDisplay(_event.player);
	}
	
	public void ProcessGameEvent(EarnGoldEvent _event) {
		UpdateGoldDisplay(_event.player);
	}
	
	public void ProcessGameEvent(PlayerPietyEvent _event) {
		panel.PietyDisplay.SetValue(_event.player.Piety);
	}

	
	/// <summary>
	/// Updates the maximum before the current value for both bars, and rebuilds the health tooltip
	/// because the regen figure depends on Level. The experience bar is left to the ExperienceEvent
	/// handler.
	/// </summary>
	public void ProcessGameEvent(LevelUpEvent _event) {
		panel.HealthBar.MaxValue = _event.player.HealthMax;
		panel.HealthBar.CurrentValue = _event.player.Health;
		panel.HealthDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerHealth"), (int)Mathf.Round(_event.player.HealthRegen * _event.player.Level + _event.player.HealthRegenBonus));
		
		panel.ManaBar.MaxValue = _event.player.ManaMax;
		panel.ManaBar.CurrentValue = _event.player.Mana;
	}

	/// <summary>
	/// Writes the real experience, the new next-level maximum and the formatted text. It then calls
	/// RefreshPanel, which re-centres the name text.
	/// </summary>
	public void ProcessGameEvent(ExperienceEvent _event) {
		panel.ExpBar.CurrentValue = _event.player.Experience;
		panel.ExpBar.MaxValue = _event.player.ExpNextLevel;
		panel.ExpBar.Text = string.Format(TextManager.getTextManager().GetText("UI_PlayerExp"), _event.player.Level, _event.player.Experience, _event.player.ExpNextLevel);

		panel.RefreshPanel();
	}

	/// <summary>
	/// With the determined effect and health at or below half the maximum (integer division, so 25
	/// of 51 qualifies), damage is recomputed with 30 extra bonus percent. Base 20 with bonus 10
	/// gives 20 + floor(20 × 0.40) = 28, and the tooltip shows 40 percent. This path reads
	/// GameManager.player, while the default values come from the event's player.
	/// </summary>
	public void ProcessGameEvent(UIPlayerDamageEvent _event) {
		int damage = (int)_event.player.Damage;
		int bonusDamagePercentage = _event.player.BonusDamagePercentage;

		if (GameManager.player.Effects.CheckEffect(typeof(WarlordDeterminedEffect)) && GameManager.player.Health <= GameManager.player.HealthMax / 2) {
			damage = GameManager.player.AdjustedBaseDamage + (int)Math.Floor((double)(GameManager.player.AdjustedBaseDamage * ((GameManager.player.BonusDamagePercentage + 30) / 100f)));
			bonusDamagePercentage += 30;
		}
		
		// Fires every time this event is processed while the shown damage is 150 or more.
		if (damage >= 150) {
			// Record Achievement for Better Sword Please
			EventManager.AddEvent(new RecordAchieveDamageEvent());
		}
		
		panel.DamageDisplay.SetValue(damage);
		panel.DamageDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerDmg"), _event.player.AdjustedBaseDamage, bonusDamagePercentage, damage);
	}
	
	/// <summary>
	/// Refreshes the tooltip, current value and maximum, then queues a loss animation only when
	/// health dropped. A gain updates the bar without any animation.
	/// </summary>
	public void ProcessGameEvent(UIUpdatePlayerHealthEvent _event) {
		panel.HealthDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerHealth"), (int)Mathf.Round(_event.player.HealthRegen * _event.player.Level + _event.player.HealthRegenBonus));
		panel.HealthBar.CurrentValue = _event.player.Health;
		panel.HealthBar.MaxValue = _event.player.HealthMax;

		if (_event.oldHealth > _event.newHealth) {
			EventManager.AddEvent(new AnimLoseHealthBarEvent(panel.HealthBar, _event.oldHealth, _event.newHealth));
		}
	}
	
	/// <summary>
	/// Same as the health update: values are written first, and an animation is queued only when
	/// mana fell.
	/// </summary>
	public void ProcessGameEvent(UIUpdatePlayerManaEvent _event) {
		panel.ManaBar.CurrentValue = _event.player.Mana;
		panel.ManaBar.MaxValue = _event.player.ManaMax;

		if (_event.oldMana > _event.newMana) {
			EventManager.AddEvent(new AnimLoseManaBarEvent(panel.ManaBar, _event.oldMana, _event.newMana));
		}
	}
	
	public void ProcessGameEvent(EnemyPredictionEvent _event) {
		ClearPreview();
	}

	
	public void ProcessGameEvent(MouseOverGridEvent _event) {
		// Clears previews only when the hovered x lies in the range from -998 up to 19 inclusive,
		// so -999 and 20 are excluded, and only when the top panel is not EnemySelectedInfoPanel.
		if (_event.gridPos.x > -999 && _event.gridPos.x <= 19 && GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() != typeof(EnemySelectedInfoPanel)) {
			ClearPreview();
		}
	}

	public void ProcessGameEvent(UIChangeTabEvent _event) {
		ClearPreview();
	}
	
	public void ProcessGameEvent(PlayerConvertItemEvent _event) {
		panel.ConversionDisplay.SetValue(_event.player.ConversionAmount);
	}
	
	public void ProcessGameEvent(UIUpdatePlayerConversionEvent _event) {
		panel.ConversionDisplay.SetValue(_event.player.ConversionAmount);
	}
	
	public void ProcessGameEvent(UIRefreshTabPanelsEvent _event) {
		ClearPreview();
	}

	
	public void ProcessGameEvent(UIPlayerEffectsEvent _event) {
		// On show, a paper sprite is built only if none exists yet and the player has effects. Its
		// height is max(count, 5) × 0.75, so 3 effects give 3.75 and 8 give 6. It is placed at x
		// -5 with its top level with the portrait's top, and the effects are moved from the normal
		// portrait onto it. On hide, the effects go back to the panel portrait and the sprite is
		// destroyed.
		if (_event.show) {
			if (altEffectPortrait == null && GameManager.player.Effects.Count > 0) {
				altEffectPortrait = SpriteLoader.GetSpriteLoader().CreatePaperSprite(5, Mathf.Max(GameManager.player.Effects.Count, 5) * .75f);
				
				panel.AddChild(altEffectPortrait);
				altEffectPortrait.transform.localPosition = new Vector3(-5f, panel.Portrait.transform.localPosition.y + panel.Portrait.Height - altEffectPortrait.Height, -1f);
				
				GameManager.player.Effects.ClearPortrait();
				GameManager.player.Effects.SetPortrait(altEffectPortrait, true);
			}
		}
		else {
			if (altEffectPortrait != null) {
				GameManager.player.Effects.ClearPortrait();
				GameManager.player.Effects.SetPortrait(panel.Portrait, false);
				
				altEffectPortrait.Destroy();    
			}
		}
	}

	public void ProcessGameEvent(UIProcessAttackInfoEvent _event) {
		// Collects a marker for every attack in the nextAttack chain whose end health is nonzero.
		// The loop covers all but the last node, and the check after it adds the last: ends of 30,
		// 0 and 12 with no gains give markers 30 and 12. Markers use the gains before the clamping
		// below.
		List<int> customStatBarMarkers = new List<int>();
		
		AttackInfoObject curObject = _event.attackInfo;
		while (curObject.nextAttack != null) {
			if (curObject.playerHealthEnd != 0) {
				customStatBarMarkers.Add(curObject.playerHealthEnd + curObject.playerHealthGainAfterCombat);
			}
			
			curObject = curObject.nextAttack;
		}
		if (curObject.playerHealthEnd != 0) {
			customStatBarMarkers.Add(curObject.playerHealthEnd + curObject.playerHealthGainAfterCombat);
		}
		
		// Mutates the event's first attack info. The post-combat gain is dropped when health ends
		// at or below zero with no death-protection stacks, or ends above HealthMax. Otherwise it
		// is capped so end plus gain stays within HealthMax: an end of 40 with a gain of 20 and a
		// maximum of 50 becomes a gain of 10, previewing 50.
		if ((_event.attackInfo.playerHealthEnd <= 0 && _event.attackInfo.playerDeathProtectionStacks <= 0) || _event.attackInfo.playerHealthEnd > GameManager.player.HealthMax) {
			_event.attackInfo.playerHealthGainAfterCombat = 0;
		}
		if (_event.attackInfo.playerHealthGainAfterCombat > 0 && _event.attackInfo.playerHealthEnd <= GameManager.player.HealthMax) {
			_event.attackInfo.playerHealthGainAfterCombat = Mathf.Min(_event.attackInfo.playerHealthGainAfterCombat, GameManager.player.HealthMax - _event.attackInfo.playerHealthEnd);
		}
		panel.HealthBar.PreviewValue = _event.attackInfo.playerHealthEnd + _event.attackInfo.playerHealthGainAfterCombat;
		
		panel.HealthBar.SetCutstomMarkers(customStatBarMarkers);
	}

	/// <summary>
	/// Resets health and mana to the live values from GameManager.player. Unlike ClearPreview, it
	/// leaves the experience bar alone.
	/// </summary>
	public void ProcessGameEvent(UINoPredictionEvent _event) {
		panel.HealthBar.CurrentValue = GameManager.player.Health;
		panel.HealthBar.PreviewValue = GameManager.player.Health;
		panel.ManaBar.CurrentValue = GameManager.player.Mana;
		panel.ManaBar.PreviewValue = GameManager.player.Mana;
	}

	/// <summary>
	/// Both entering and leaving an inventory item drop any preview, so an item preview never
	/// outlives the hover.
	/// </summary>
	public void ProcessGameEvent(InventoryMouseOverItemEvent _event) {
		ClearPreview();
	}
	
	public void ProcessGameEvent(InventoryMouseExitItemEvent _event) {
		ClearPreview();
	}
}


/// <summary>
/// Carries the player and enemy of an interaction. The constructor only stores the two references,
/// and the handler above does not subscribe to this type.
/// </summary>
public class PlayerInteractWithEnemyEvent : GameEvent {
	
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerInteractWithEnemyEvent(PlayerObject _player, EnemyBase _enemy) {
		player = _player;
		enemy = _enemy;
	}
	
}
