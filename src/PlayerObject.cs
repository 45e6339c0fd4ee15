/*
 * Holds the player's stats, effects, inventory and on-board sprites, and turns many stat changes
 * into queued events that UI, animation and stat recording can react to. SetupPlayer has to run
 * first. It creates the effect manager, inventory, stats, event handlers, mini health bar and
 * level indicator, and members such as Damage, Level and SetMiniHealthBar dereference objects made
 * there. Stat setters clamp values and post events carrying old and new amounts. CalcDamage,
 * TakeDamage and AddHealth handle combat maths and also trigger berserk, death and health bar
 * refreshes. Grid position changes only through moveToGridPos, which also asks the path manager
 * for a new path.
 */
using System;
using UnityEngine;
using assets.scripts.inventory;

public class PlayerObject : DDGameObject
{
  //Various stats
  private int health;
  private int healthMax;
  private int healthBonus;
  private int mana;
  private int manaMax;
  private int manaRegen;
  private int healthRegenBonus;
  private int healthPotionPower;
  private int manaPotionPower;
  private float healthRegen;
  private float hitDelay;
  private int stoneSkinValue;
  private int maxResistance;
  private int level;
  private int experience;
  private int expNextLevel;
  private int totalExperience;
  private int piety;
  private int pietyMax;
  private int gridPosX;
  private int gridPosY;
  private int baseDamage;
  private int bonusDamagePercentage;
  private int onceOffBonusDamagePercentage;
  private int conversions;
  private int conversionAmount;
  private int conversionThreshold;
  private int gold;
  private int goldMax;
  private int manaCostModifier;
  private DamageTypeEnum damageType;

  //Sprites for mini healthbar, level indicator
  private SpriteBase healthBar;
  private SpriteBase healthBarBack;
  private SpriteBase levelIndicator;

  protected PlayerRace playerRace;
  protected PlayerClass playerClass;
  protected string playerName;
  protected Inventory inventory;
  protected SpriteBase playerSprite;
  protected EffectManager effectManager;
  protected InterfaceAnchor anchor;
  /// <summary>
  /// Kept so that GetHitRotation(false) returns the same random angle as the last roll.
  /// </summary>
  protected Quaternion lastHitRotation; //for rng reasons

  private bool isFemale;
  /// <summary>
  /// Only read through SuccessPathFlags; nothing in this class changes it from Passable.
  /// </summary>
  private GridFlags successPathFlags = GridFlags.Passable;
  /// <summary>
  /// Shared width of both mini health bar sprites, which are placed at x = 1 - width (0.94) so they
  /// sit against the right edge.
  /// </summary>
  private float miniHealthBarWidth = 0.06f;

  public int Gold
  {
    get { return gold; }
    // Posts the signed difference, e.g. going from 30 to 45 posts +15. Setting the same value
    // posts nothing, and nothing here clamps against GoldMax.
    set 
    {
      int oldAmount = gold;
      gold = value;
      if (gold != oldAmount)
      {
        EventManager.AddEvent(new AnimGoldStatUpdateEvent(gold - oldAmount));
      }
    }
  }

  public int GoldMax
  {
    get { return goldMax; }
    set { goldMax = value; }
  }

  public int StoneSkinValue
  {
    get { return stoneSkinValue; }
    set { stoneSkinValue = value; }
  }

	public int MaxResistance
	{
		get { return maxResistance; }
		set { maxResistance = value; }
	}

  public int HealthPotionPower
  {
    get { return healthPotionPower; }
    set { healthPotionPower = value; }
  }

  public int ManaPotionPower
  {
    get { return manaPotionPower; }
    set { manaPotionPower = value; }
  }

  public int HealthRegenBonus
  {
    get { return healthRegenBonus; }
    set { healthRegenBonus = value; }
  }

  public float HealthRegen
  {
    get { return healthRegen; }
    set { healthRegen = value; }
  }

  public int ManaRegen
  {
    get { return manaRegen; }
    set { manaRegen = value; }
  }

  public int Health
  {
    get { return health; }
    // The UI event gets the unclamped requested value before the field is clamped, so a drop from
    // 3 to -2 reports -2 while the field stores 0. There is no upper clamp here; AddHealth applies
    // the overheal cap.
    set 
    { 
      EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this, health, value));
      health = value;

      if (health < 0)
      {
        health = 0;
      }
    }
  }

  public int HealthMax
  {
    get { return healthMax; }
    // If health is already above the old max, it counts as overheal, and the cap becomes 1.5 times
    // the new max. Example: health 14, old max 10, new max 8 gives cap 12, so health becomes 12.
    // Without overheal, health 10 and new max 8 gives 8. The max never goes below 1.
    set 
    {
      int oldMax = healthMax;

      bool overHealed = false;
      if (health > healthMax)
      {
        overHealed = true;
      }

      healthMax = value;
      if (healthMax < 1)
      {
        healthMax = 1;
      }

      int hpCap = healthMax;

      if (overHealed)
      {
        hpCap = (int)(healthMax * 1.5f);
      }

      if (health > hpCap)
      {
        health = hpCap;
      }

      // Health was written to the field directly above, so this event with equal old and new
      // values carries the possibly capped health to the UI.
      EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this, health, health));

      if (oldMax != healthMax)
      {
        EventManager.AddEvent(new AnimHealthStatUpdateEvent(healthMax - oldMax));

        // Fires only on the change that crosses 200 upwards, not on later raises above it.
        if (oldMax < 200 && healthMax >= 200)
        {
          EventManager.AddEvent(new RecordAchieveHealthEvent());
        }
      }
    }
  }

  public int HealthBonus
  {
    get { return healthBonus; }
    set { healthBonus = value; }
  }

  public int Mana
  {
    get { return mana; }
    // No clamping here; AddMana and PlayerRegenHandler bound the value before writing, SpendMana
    // does not.
    set 
    {
      EventManager.AddEvent(new UIUpdatePlayerManaEvent(this, mana, value));
      mana = value;
    }
  }

  public int ManaMax
  {
    get { return manaMax; }
    // The UI event is posted before the new max is stored, and mana itself is not lowered, so mana
    // can stay above a reduced max. A negative max becomes 0, and crossing 25 upwards posts the
    // achievement event.
    set 
    {
      int oldMax = manaMax;
      EventManager.AddEvent(new UIUpdatePlayerManaEvent(this, mana, mana));
      manaMax = value;

      if (manaMax < 0)
      {
        manaMax = 0;
      }

      if (manaMax != oldMax)
      {
        EventManager.AddEvent(new AnimManaStatUpdateEvent(manaMax - oldMax));

        if (oldMax < 25 && manaMax >= 25)
        {
          EventManager.AddEvent(new RecordAchieveManaEvent());
        }
      }
    }
  }

  public int ManaCostModifier
  {
    get { return manaCostModifier; }
    set { manaCostModifier = value; }
  }

  public int Piety
  {
    get { return piety; }
    // Animates only when the old value was below PietyMax, the new value is not exactly PietyMax,
    // and the change is a drop or leaves piety positive. With max 100: 40 to 55 animates +15, 40
    // to 100 posts nothing, 60 to 0 animates -60, -10 to -5 posts nothing.
    set 
    {
      int oldPiety = piety;
      piety = value;

      if (piety != oldPiety)
      {
        if (oldPiety < pietyMax && piety != pietyMax)
        {
          if (oldPiety > piety || piety > 0)
          {
            EventManager.AddEvent(new AnimPietyStatUpdateEvent(piety - oldPiety));
          }
        }
      }
    }
  }

  public int PietyMax
  {
    get { return pietyMax; }
    set { pietyMax = value; }
  }

  public int GridPosX
  {
    get { return gridPosX; }
  }

  public int GridPosY
  {
    get { return gridPosY; }
  }

  public float Damage
  {
    // Applies the bonus percentage to the weaken-adjusted base and floors only the bonus part,
    // e.g. base 5 at 50% gives 5 + floor(2.5) = 7. A large negative percentage is clamped to 0.
    get 
    { 
			int newCalcDamage = AdjustedBaseDamage + (int)(Math.Floor(AdjustedBaseDamage * (bonusDamagePercentage / 100.0f)));

      if (newCalcDamage < 0)
      {
        newCalcDamage = 0;
      }

      return newCalcDamage; 
    }
  }

  public int BaseDamage
  {
    get { return baseDamage; }
    // The UI damage event is posted before the new value is stored and on every set, even an
    // unchanged one; the animation gets the signed difference only on a real change.
    set 
    {
      int oldDamage = baseDamage;

      EventManager.AddEvent(new UIPlayerDamageEvent(this));

      baseDamage = value;
      if (baseDamage != oldDamage)
      {
        EventManager.AddEvent(new AnimAttackStatUpdateEvent(baseDamage - oldDamage));
      }
    }
  }

	public int AdjustedBaseDamage
	{ 
		// Weaken subtracts its amount truncated to int but cannot push the result below 1, e.g.
		// base 5 with weaken 6.7 gives 5 - 6 = -1, raised to 1. Without the effect, the raw base
		// is returned as is.
		get 
		{  
			int adjBaseDamage = baseDamage;

			if (Effects.CheckEffect(typeof(WeakenedEffect)))
			{
				WeakenedEffect weaken = (WeakenedEffect)Effects.GetEffectInstance(typeof(WeakenedEffect));
				adjBaseDamage = adjBaseDamage - (int)weaken.weakenAmount;
				if (adjBaseDamage < 1)
				{
					adjBaseDamage = 1;
				}
			}
			return adjBaseDamage;
		}
	}

  public int BonusDamagePercentage
  {
    get { return bonusDamagePercentage; }
    // Same order as BaseDamage: the UI event comes first on every set, and the animation is
    // flagged as a bonus change.
    set 
    {
      int oldDamage = bonusDamagePercentage;

      EventManager.AddEvent(new UIPlayerDamageEvent(this));

      bonusDamagePercentage = value;
      if (bonusDamagePercentage != oldDamage)
      {
        EventManager.AddEvent(new AnimAttackStatUpdateEvent(bonusDamagePercentage - oldDamage, _bonus: true));
      }
    }
  }

  public DamageTypeEnum DamageType
  {
    get { return damageType; }
    set { damageType = value; }
  }

  public int Level
  {
    get { return level; }
    // Destroys the old indicator and builds a new one for the new level, so SetupLevelIndicator
    // must already have run once.
    set 
    { 
      level = value;
      levelIndicator.Destroy();
      SetupLevelIndicator();
    }
  }

  public EffectManager Effects
  {
    get { return effectManager; }
  }

  public int Experience
  {
    get { return experience; }
    set 
    {
      EventManager.AddEvent(new UIPlayerXPEvent(experience, value));
      experience = value; 
    }
  }

  public int ExpNextLevel
  {
    get { return expNextLevel; }
    set { expNextLevel = value; }
  }

  public int TotalExperience
  {
    get { return totalExperience; }
    set { totalExperience = value; }
  }

  public PlayerRace Race
  {
    get { return playerRace; }
    set { playerRace = value; }
  }

  public PlayerClass Class
  {
    get { return playerClass; }
    set { playerClass = value; }
  }

  public string PlayerName
  {
    get { return playerName; }
    set { playerName = value; }
  }

  public Inventory Inventory
  {
    get { return inventory; }
    set { inventory = value; }
  }

  public int ConversionAmount
  {
    get { return conversionAmount; }
  }

  public int ConversionThreshold
  {
    get { return conversionThreshold; }
    // Adding zero reuses the overflow loop, so lowering the threshold to or below the stored
    // amount converts at once.
    set 
    { 
      conversionThreshold = value;
      AddConversionAmount(0); //might have crossed threshold
    }
  }

  public GridFlags SuccessPathFlags
  {
    get { return successPathFlags; }
  }

  public bool IsFemale
  {
    get { return isFemale; }
    set 
    { 
      isFemale = value; 
    }
  }

  public InterfaceAnchor Anchor
  {
    get { return anchor; }
  }

  public float HitDelay
  {
    get { return hitDelay; }
    set { hitDelay = value; }
  }

  public override void Awake()
  {
    // Roughly a coin flip: true when a float drawn from 0 to 10 is above 5.
    SetupDDGameObject();

    isFemale = UnityEngine.Random.Range(0f, 10f) > 5;
  }

  /// <summary>
  /// isFemale from Awake feeds the name lookup. The effect manager is created before SetupStats so
  /// that race, class and preparation hooks can use Effects. SetupLevelIndicator reads the level
  /// that SetupStats sets, so it has to come after it.
  /// </summary>
  public void SetupPlayer(PlayerRace _race, PlayerClass _class)
  {
    playerRace = _race;
    playerClass = _class;

    playerName = TextManager.getTextManager().GetCharacterName(_class, _race, isFemale);

    effectManager = new EffectManager(Affects.Player);

    // -1,-1 means no grid position until moveToGridPos is called.
    gridPosX = -1;
    gridPosY = -1;
    SetupInventory();

    SetupStats();
    SetupHandlers();
    SetupMiniHealthbar();
    SetupLevelIndicator();

    playerSprite = playerClass.GetSprite();
    playerSprite.transform.localPosition = new Vector3();
    playerSprite.Visible = true;
    AddChild(playerSprite);

    anchor = InterfaceAnchor.CreateNew("PlayerAnchor", 1, 1);
    AddChild(anchor);
    anchor.transform.localPosition = new Vector3(0, 0, 0);

    // Stats
    string runstartinfo = playerRace.Name + "|" + playerClass.Name 
                            + "|" + InfoCarrier.GetInfoCarrier().DungeonName;
    EventManager.AddEvent(new SaveStatEvent("RunStart", runstartinfo));

    EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonStart",
      InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));

    // Builds a pipe-joined list of every preparation type. Locker items, and potions other than
    // health and mana potions, are tallied per item. A slot enters the Preparation tally if it is
    // a locker, a potion slot holding such a potion, or any other type except ViciousToken.
    string preparationinfo = string.Empty;
    foreach (BuildingSlot prepItem in InfoCarrier.GetInfoCarrier().Preparations)
    {
      if (preparationinfo != string.Empty) preparationinfo += "|";
      preparationinfo += prepItem.GetType().ToString();

      bool OtherPrepsTally = false;
      if (prepItem.GetType() == typeof(LockerSlot))
      {
        EventManager.AddEvent(new SaveStatAccumulatorEvent("LockerPrep",
          prepItem.Item.GetType().ToString(), 1));
        OtherPrepsTally = true;
      }
      else if (prepItem.GetType() == typeof(PotionSlot))
      {
        PotionSlot potionPrep = (PotionSlot)prepItem;
        foreach(PotionBaseItem potion in potionPrep.PotionList)
        {
          if (potion.GetType() != typeof(HealthPotionItem)
            && potion.GetType() != typeof(ManaPotionItem))
          {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("PotionPrep",
              potion.GetType().ToString(), 1));
            OtherPrepsTally = true;
          }
        }
      }
      else if (prepItem.GetType() != typeof(ViciousToken))
      {
        OtherPrepsTally = true;
      }

      if (OtherPrepsTally)
        EventManager.AddEvent(new SaveStatAccumulatorEvent("Preparation",
          prepItem.GetType().ToString(), 1));
    }
    EventManager.AddEvent(new SaveStatEvent("Preparations", preparationinfo));
  }

  protected virtual void SetupStats()
  {
    // The whole setup runs between disabling and re-enabling stat update animations.
    EventManager.AddEvent(new AnimAllowStatUpdatesEvent(false));

    // On first setup healthMax is still 0, so the HealthMax setter treats health 10 as overhealed,
    // caps at 15, and leaves health at 10.
    Health = 10;
    HealthMax = 10;
    HealthBonus = 0;
    HealthRegen = 1;
    HealthRegenBonus = 0;

    ManaMax = 10;
    Mana = 10;
    ManaRegen = 1;

    // Written as fields, so no setter events fire for these.
    maxResistance = 65;
    
    piety = 0;
    pietyMax = 100;
    
    level = 1;

    baseDamage = 5;
    bonusDamagePercentage = 0;
    damageType = DamageTypeEnum.Physical;

    expNextLevel = 5;
    experience = 0;
    totalExperience = 0;

    conversions = 0;
    conversionAmount = 0;
    conversionThreshold = 100;

    manaCostModifier = 0;

    gold = 0;
    goldMax = 100;

    // Race adjusts the defaults before class, so class changes win on the same stat; preparations
    // generate their inventory last.
    if (playerRace != null)
    {
      playerRace.SetupStats(this);
    }

    if (playerClass != null)
    {
      playerClass.SetupStats(this);
    }

    foreach (BuildingSlot prepSlot in InfoCarrier.GetInfoCarrier().Preparations)
    {
      prepSlot.InventoryGeneration();
    }

    EventManager.AddEvent(new AnimAllowStatUpdatesEvent(true));
  }

  protected virtual void SetupInventory()
  {
    inventory = new Inventory(this);
  }

  protected virtual void SetupHandlers()
  {
    EventManager.AddHandler(new SystemHandler());

    //Basic stats regen
    EventManager.AddHandler(new PlayerRegenHandler());
    EventManager.AddHandler(new PlayerHealthRegenHandler());
    EventManager.AddHandler(new PlayerManaRegenHandler());
    EventManager.AddHandler(new PlayerCorrosionHandler());
    EventManager.AddHandler(new PlayerCurseHandler());

    //Attack and animation handlers
    EventManager.AddHandler(new AttackHandler()); //preCalc
    EventManager.AddHandler(new AnimationHandler()); //wait on everything
    EventManager.AddHandler(new SoundHandler()); //wait on everything

    InfoCarrier.GetInfoCarrier().AttackSelectMode = SelectModeEnum.Classic;
   
    if (InfoCarrier.GetInfoCarrier().AttackSelectMode == SelectModeEnum.Classic)
    {
      EventManager.AddHandler(new ClickHandler()); //manages click up to play an attack
    }
    else
    {
      EventManager.AddHandler(new SelectionClickHandler()); //manages click up to play an attack
    }

    EventManager.AddHandler(new MovementHandler(this)); //postCalc
    EventManager.AddHandler(new RevealHandler()); //postCalc
    
    EventManager.AddHandler(new EnemyDamageHandler()); //postCalc
    EventManager.AddHandler(new EnemyBossHandler()); //preCalc

    EventManager.AddHandler(new ExperienceHandler()); //postCalc
    
    EventManager.AddHandler(new PlayerDamageHandler()); //preCalc
    EventManager.AddHandler(new PlayerDeathHandler()); //postCalc
    
    EventManager.AddHandler(new InventoryHandler()); //postCalc
    EventManager.AddHandler(new InventoryTryUseItemHandler()); //postCalc
    EventManager.AddHandler(new HealthPotionHandler()); //postCalc
    EventManager.AddHandler(new ManaPotionHandler()); //postCalc

    EventManager.AddHandler(new ItemConversionHandler(this));
    EventManager.AddHandler(new GoldHandler());

    EventManager.AddHandler(new SpendManaHandler());

    EventManager.AddHandler(new GlyphCastHandler());

    EventManager.AddHandler(new BurnDamageHandler());

    EventManager.AddHandler(new PlayerDeathGazeHandler());

    EventManager.AddHandler(new PlayerPoisonedHandler());

    EventManager.AddHandler(new PlayerManaBurnedHandler());
    EventManager.AddHandler(new PlayerLifeStolenHandler());
    EventManager.AddHandler(new PlayerLifeStealHandler());

    EventManager.AddHandler(new PlayerKnockBackHandler());
    EventManager.AddHandler(new PlayerStoneSkinHandler());

    if (playerRace != null)
    {
      playerRace.SetupHandlers(this);
    }

    if (playerClass != null)
    {
      playerClass.SetupHandlers(this);
    }
  }

  /// <summary>
  /// Both bars share size and x position; the green bar is at z -0.4 and the red at -0.2, and
  /// SetMiniHealthBar shrinks only the green height.
  /// </summary>
  protected virtual void SetupMiniHealthbar()
  {
    healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
    AddChild(healthBar);
    healthBar.SetColor(Color.green);
    healthBar.Height = 1;
    healthBar.Width = miniHealthBarWidth;
    healthBar.transform.localPosition = new Vector3(1 - miniHealthBarWidth, 0, -0.4f);

    healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
    AddChild(healthBarBack);
    healthBarBack.SetColor(Color.red);
    healthBarBack.Height = 1;
    healthBarBack.Width = miniHealthBarWidth;
    healthBarBack.transform.localPosition = new Vector3(1 - miniHealthBarWidth, 0, -0.2f);


    SetMiniHealthBar();
  }

  public void SetupLevelIndicator()
  {
    // Subtraction binds tighter than |, so the level enters as level - 1 ORed into 0x1C00; level 1
    // passes 0x1C00 unchanged.
    levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x1C00 | level - 1, 0.5f, 0.5f);
    AddChild(levelIndicator);
    levelIndicator.transform.localPosition = new Vector3(0, 0, -0.3f);
  }

  public override void Update()
  {
  }

  /// <summary>
  /// Returns the instance GameManager holds, not necessarily this object.
  /// </summary>
  public static PlayerObject GetPlayer()
  {
    return GameManager.player;
  }

  public void SetPortrait(SpriteBase _portraitSprite)
  {
    effectManager.SetPortrait(_portraitSprite);
  }

  /// <summary>
  /// Grid coordinates map one-to-one to world units, offset by the current grid's position, at z
  /// -1. If the path manager is null, a Warning stat is recorded instead of regenerating the path.
  /// </summary>
  public void moveToGridPos(int _xGridPos, int _yGridPos)
  {
    gridPosX = _xGridPos;
    gridPosY = _yGridPos;
    transform.position = new Vector3(gridPosX, gridPosY, -1) + GameManager.gridManager.CurrentGrid.transform.position; 

    if (GameManager.interfaceManager.pathManager != null)
    {
      GameManager.interfaceManager.pathManager.GeneratePath();
    }
    else { var mvlog = "MoveEvent (moveToGridPos) pathManager is null! "; mvlog += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName; EventManager.AddEvent(new SaveStatEvent("Warning", mvlog)); }
  }

  public int CheckAdditionalDamage(int _damage) //_damage is just present for future damage calculations
  {
    int additionalDamage = 0;
    // Each corroded stack adds one damage; without the effect the result is 0.
    if (Effects.CheckEffect(typeof(CorrodedEffect)))
    {
      int corrodedAmount = ((CorrodedEffect)Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
      additionalDamage += corrodedAmount;
    }
    return additionalDamage;
  }

  /// <summary>
  /// Returns zero or a negative value: minus the reduction stacks, limited so the reduction never
  /// exceeds the incoming damage. Example: damage 3 with 5 stacks gives -3; damage 0 or less gives
  /// 0.
  /// </summary>
  public int CheckReducedDamage(int _damage) //_damage is just present for future damage calculations
  {
    int reducedDamage = 0;
    if (Effects.CheckEffect(typeof(DamageReductionEffect)) && _damage > 0)
    {
      int amount = ((DamageReductionEffect)Effects.GetEffectInstance(typeof(DamageReductionEffect))).EffectCount;
      if (amount > _damage + reducedDamage)
      {
        amount =  _damage + reducedDamage;
      }
      reducedDamage -= amount;
    }
    return reducedDamage;
  }

  /// <summary>
  /// A customDamage of -1 means compute the damage from the attack info.
  /// </summary>
  public int CalcDamage(EnemyBase _enemy, AttackInfoObject _attackInfo, int _customDamage = -1)
  {
    return CalcDamage(_enemy, _attackInfo, _customDamage, false);
  }

  /// <summary>
  /// Temporarily adds the class bonus to the attack's bonus percentage and removes it afterwards,
  /// leaving the AttackInfoObject as it was. Example: base 6, bonus 50% plus class 10% gives 6 +
  /// floor(3.6) = 9, plus the race bonus. With 25% resist this becomes 9 - floor(2.25) = 7. Extra
  /// damage is added unless the enemy is immune to the hit's kind. Burning stacks are always
  /// reduced by magic resist, and the total is clamped to 0 up to the enemy's health.
  /// </summary>
  public int CalcDamage(EnemyBase _enemy, AttackInfoObject _attackInfo, int _customDamage, bool _forcePhysicalDamage)
  {
    float damage = 0;
    float rawDamage = 0;

    if (_customDamage == -1)
    {
      float classBonus = playerClass.CalcSpecificDamageBonus(this, _enemy, _attackInfo);
      _attackInfo.playerBonusDamage += (int)classBonus;

      rawDamage = _attackInfo.playerBaseDamage + (int)Math.Floor(_attackInfo.playerBaseDamage * (_attackInfo.playerBonusDamage / 100.0f));
      if (rawDamage < 0) { rawDamage = 0; }
      rawDamage += playerRace.CalcDamage(this, _enemy); //Race damage bonus
      rawDamage = Mathf.Floor(rawDamage);

      _attackInfo.playerBonusDamage -= (int)classBonus;
    }
    else
    {
      rawDamage = _customDamage;
    }

    //apply physical resistance/magic resistance to this damage
    if (_attackInfo.playerMagicAttack && !_forcePhysicalDamage)
    {
      int resistAmount = _attackInfo.enemyMagicResist;
      damage = rawDamage - Mathf.Floor(rawDamage * (resistAmount / 100.0f));
      if (!_enemy.IsMagicImmune())
      {
        damage += _attackInfo.playerExtraDamage;
      }
    }
    else
    {
      int resistAmount = _attackInfo.enemyPhysicalResist;
      damage = rawDamage - Mathf.Floor(rawDamage * (resistAmount / 100.0f));
      if (!_enemy.Effects.CheckEffect(typeof(ImmunePhysicalEffect)))
      {
        damage += _attackInfo.playerExtraDamage;
      }
    }

    //apply burning stacks to this damage
    damage += _attackInfo.enemyBurningStacks - Mathf.Floor(_attackInfo.enemyBurningStacks * (_attackInfo.enemyMagicResist / 100.0f));

    if (damage < 0)
    {
      damage = 0;
    }

    if (damage > _enemy.Health)
    {
      damage = _enemy.Health;
    }

    return (int)damage;
  }

  /// <summary>
  /// A zero cost stays free. With Mystic Balance, the modified cost is pulled toward 5: above 6
  /// drops by 2, below 4 rises by 2, and 4 to 6 becomes 5, e.g. 8 gives 6 and 1 gives 3. The effect
  /// is read from GameManager.player rather than this object.
  /// </summary>
  public int CalcManaCost(int _manaCost)
  {
    if (_manaCost != 0)
    {
      if (GameManager.player.Effects.CheckEffect(typeof(MysticBalanceEffect)))
      {
        int manacost = _manaCost + manaCostModifier;
        if (manacost > 6)
        {
          return manacost - 2;
        }
        else if(manacost < 4)
        {
          return manacost + 2;
        }
        else
        {
          return 5;  
        }
      }
      else
      {
        return (_manaCost + manaCostModifier);
      }
    }
    else
    {
      return _manaCost;
    }
  }

  public void TakeNonLethalDamage(int _damage)
  {
    int damage = _damage;
 
    // Caps damage at Health - 1, so health at 1 or more stays at least 1; at health 0 the cap is
    // -1.
    if (damage > Health - 1)
    {
      damage = Health - 1;
    }

    TakeDamage(damage);  
  }

  public void TakeDamage(int _damage)
  {
    // The record event sees the damage before it is applied; the Health setter clamps the result
    // at 0.
    EventManager.AddEvent(new RecordPlayerTakeDamageEvent(this, _damage));

    Health -= _damage;

    // Berserk triggers when health falls to or below the effect's fraction of max and the player
    // is not already enraged.
    if (Effects.CheckEffect(typeof(BerserkerEffect))
        && Health <= (HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
        && !Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
    {
      EventManager.AddEventAtEndOfQueue(new PlayerBerserkTriggerEvent(this));
    }

    if (Health <= 0)
    {
      EventManager.AddEvent(new PlayerDeathEvent(this));
    }

    SetMiniHealthBar();
  }

  public void SpendMana(int _cost)
  {
    Mana -= _cost;
  }

  public void AddConversionAmount(int _conversionValue)
  {
    // Each full threshold subtracts the threshold and increments conversions, posting one bonus
    // event per bar. Example: threshold 100, amount 90, adding 230 gives 320, so three conversions
    // and 20 left over.
    conversionAmount += _conversionValue;
    EventManager.AddEvent(new AnimConversionStatUpdateEvent(_conversionValue));

    //check to see if we filled multiple bars at once (shouldn't be possible, but making sure)
    while (conversionAmount >= conversionThreshold)
    {
      conversionAmount -= conversionThreshold;
      conversions++;

      EventManager.AddEvent(new PlayerConvertBonusEvent(this, conversions)); //handles bonus itself
      EventManager.AddEvent(new AudioConvertFullEvent());
    }

    EventManager.AddEvent(new UIUpdatePlayerConversionEvent(this));
  }

  public void AddHealth(int _health, bool _overheal = false)
  {
    // Without overheal, a positive gain is trimmed so health reaches HealthMax at most, or gains 0
    // if already above. Any change is then capped at 1.5 times HealthMax. Example: max 10, health
    // 8, +5 becomes +2; with overheal, +10 becomes +7 to reach 15.
    if (_health > 0
        && !_overheal) 
    { 
      if (Health + _health >= HealthMax)
      {
        _health = Math.Max(HealthMax - Health, 0);
      }
    }
    
    if (Health + _health >= (int)(HealthMax * 1.5f)) //overheal cap
    {
      _health = (int)(HealthMax * 1.5f) - Health;
    }
    
    EventManager.AddEvent(new RecordPlayerHealthEvent(this, _health));

    Health += _health;

    // Rising above the berserk threshold while enraged takes 100 off the bonus percentage and
    // removes the enraged effect.
    if (Effects.CheckEffect(typeof(BerserkerEffect)) &&
        Health > HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage &&
        Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
    {
      BonusDamagePercentage -= 100; 
      Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
    }

    if (Effects.CheckEffect(typeof(ExhaustEffect)) && Health >= HealthMax)
    {
      Effects.RemoveEffect(typeof(ExhaustEffect));
    }

    SetMiniHealthBar();
  }

  public void AddMana(int _mana)
  {
    if (Mana + _mana >= ManaMax)
    {
      _mana = ManaMax - Mana;
    }
    Mana += _mana;
  }

  public void SetMiniHealthBar()
  {
    // Hidden at full or overhealed health. The green height is the health fraction, e.g. 3 of 10
    // gives 0.3, and negative health shows as 0; the HealthMax setter keeps the divisor at 1 or
    // more.
    if (Health >= HealthMax)
    {
      healthBar.Visible = false;
      healthBarBack.Visible = false;
    }
    else
    {
      healthBar.Visible = true;
      healthBarBack.Visible = true;
    }

    healthBar.Height = Mathf.Max(health, 0) / (float)healthMax;
  }

	public Quaternion GetHitRotation(bool _recalc)
  {
    // True rolls a new random rotation about the z axis; false returns the last one.
    if (_recalc)
    {
      lastHitRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), new Vector3(0, 0, 1));
    }

    return lastHitRotation;
  }
}
