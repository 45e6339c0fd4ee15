/*
 * Holds one enemy's stats, effects, grid position and on-screen sprites, and turns damage, healing
 * and level changes into state updates and queued game events. The constructor sets defaults only.
 * Setup then builds the sprite, the level badge and the mini health bar, and derives health and
 * damage from Level scaled by the two toughness factors. PlaceInGrid must follow, because it
 * parents the sprite to a GridLevel. TakeDamage and AddHealth change health, redraw the bar
 * through SetMiniHealthBar, and add or drop the regeneration handler registered with EventManager;
 * Kill tears down the sprite and handlers, while CalcDamage and CheckAdditionalDamage compute
 * attack numbers without changing state.
 */
using System;
using UnityEngine;

public class EnemyBase
{
	/// <summary>
	/// Width of each mini health bar as a fraction of the 1x1 enemy sprite; the bars sit at x = 1 -
	/// 0.06 = 0.94, along the right edge.
	/// </summary>
	private const float miniHealthBarWidth = 0.06f;

	protected bool isBoss;

	/// <summary>
	/// Starts true and is cleared by GetHitRotation, so it reads true until a hit rotation has been
	/// requested at least once.
	/// </summary>
	protected bool noLastHit;

	protected int health;

	protected int healthMax;

	protected int damage;

	protected int level;

	/// <summary>
	/// Multipliers applied, with flooring, to the level-derived health and damage in SetupLife and
	/// SetupDamage; both start at 1.
	/// </summary>
	protected float toughnessHealth;

	protected float toughnessDamage;

	protected float hitDelay;

	protected EffectManager effects;

	protected DamageTypeEnum damageType;

	protected string spriteName;

	protected string name;

	protected string codexName;

	protected int spriteNumber;

	/// <summary>
	/// The three bars are children of graphic: green for current health, red as its background and
	/// yellow for health above the maximum.
	/// </summary>
	private SpriteBase healthBar;

	private SpriteBase healthBarBack;

	private SpriteBase healthBarOver;

	protected SpriteBase graphic;

	protected SpriteBase levelIndicator;

	protected float hueShift;

	protected bool spriteFlip;

	private GenericEnemyIndicator scoutIndicator;

	/// <summary>
	/// Both stay -1 until PlaceInGrid, which treats a non-negative pair as meaning the enemy
	/// already occupies a cell.
	/// </summary>
	protected int gridPosX;

	protected int gridPosY;

	/// <summary>
	/// Holds either an EnemyRegenHandler or an EnemyPoisonHandler, and is set back to null when
	/// AddHealth reaches full health.
	/// </summary>
	protected GameEventHandler regenHandler;

	protected GameEventHandler levelIndicatorHandler;

	protected TextManager textManager;

	protected InventoryItem dropItem;

	protected GridLevel parentLevel;

	protected bool isAlive;

	protected bool showCodex;

	/// <summary>
	/// Cached by GetHitRotation so that calls without recalculation return the same angle.
	/// </summary>
	protected Quaternion lastHitRotation;

	public GameEventHandler RegenHandler
	{
		get
		{
			return regenHandler;
		}
		set
		{
			regenHandler = value;
		}
	}

	public float HueShift => hueShift;

	public bool IsBoss
	{
		get
		{
			return isBoss;
		}
		set
		{
			isBoss = value;
		}
	}

	public float ToughnessHealth
	{
		get
		{
			return toughnessHealth;
		}
		set
		{
			toughnessHealth = value;
		}
	}

	public float ToughnessDamage
	{
		get
		{
			return toughnessDamage;
		}
		set
		{
			toughnessDamage = value;
		}
	}

	public int Health
	{
		get
		{
			return health;
		}
		set
		{
			health = value;
		}
	}

	public int HealthMax
	{
		get
		{
			return healthMax;
		}
		set
		{
			healthMax = value;
		}
	}

	public int Damage
	{
		get
		{
			return damage;
		}
		set
		{
			damage = value;
		}
	}

	public int Level
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string CodexName
	{
		get
		{
			// The constructor sets codexName to empty, so the display name is returned until a
			// separate codex name is assigned.
			if (codexName != string.Empty)
			{
				return codexName;
			}
			return name;
		}
		set
		{
			codexName = value;
		}
	}

	public int GridPosX => gridPosX;

	public int GridPosY => gridPosY;

	public DamageTypeEnum DamageType
	{
		get
		{
			return damageType;
		}
		set
		{
			damageType = value;
		}
	}

	public EffectManager Effects => effects;

	public InventoryItem DropItem
	{
		get
		{
			return dropItem;
		}
		set
		{
			dropItem = value;
		}
	}

	public SpriteBase LevelIndicator => levelIndicator;

	public GridLevel ParentLevel => parentLevel;

	public int SpriteNum => spriteNumber;

	public string SpritePortrait
	{
		get
		{
			return spriteName;
		}
		set
		{
			spriteName = value;
		}
	}

	public bool ShowCodex => showCodex;

	public bool NoLastHit
	{
		get
		{
			return noLastHit;
		}
		set
		{
			noLastHit = value;
		}
	}

	public float HitDelay
	{
		get
		{
			return hitDelay;
		}
		set
		{
			hitDelay = value;
		}
	}

	/// <summary>
	/// Sets defaults only; no sprite, health or damage values exist until Setup runs.
	/// </summary>
	public EnemyBase(int _level)
	{
		level = _level;
		toughnessHealth = 1f;
		toughnessDamage = 1f;
		hueShift = 0f;
		spriteFlip = false;
		gridPosX = -1;
		gridPosY = -1;
		textManager = TextManager.getTextManager();
		damageType = DamageTypeEnum.Physical;
		effects = new EffectManager(Affects.Enemy);
		effects.AllowDoubleLines = true;
		dropItem = null;
		isBoss = false;
		isAlive = true;
		codexName = string.Empty;
		showCodex = true;
		noLastHit = true;
	}

	/// <summary>
	/// SetupGraphic must run first because the badge and bars attach to the sprite it creates. On
	/// the first Setup, health and healthMax are still 0 when the bar is drawn, so the bar starts
	/// hidden.
	/// </summary>
	public void Setup()
	{
		SetupGraphic();
		SetupLife();
		SetupDamage();
	}

	/// <summary>
	/// Rebuilds the enemy for a new level while keeping its health fraction; for example, 13 of 26
	/// health (0.5) moving to a level with 39 maximum becomes floor(0.5 * 39) = 19. Nothing happens
	/// when the level is unchanged.
	/// </summary>
	public void SetEnemyLevel(int _level)
	{
		if (_level != level)
		{
			// The ratio is taken before Setup resets Health and HealthMax to the new level's full
			// values.
			float num = Health / (float)healthMax;
			if (levelIndicator != null)
			{
				levelIndicator.Destroy();
			}
			if (levelIndicatorHandler != null)
			{
				EventManager.RemoveHandler(levelIndicatorHandler);
			}
			// The old badge and bars are destroyed because Setup creates new ones on the same
			// graphic, which SetupGraphic only creates when it is null.
			if (healthBar != null)
			{
				healthBar.Destroy();
			}
			if (healthBarBack != null)
			{
				healthBarBack.Destroy();
			}
			if (healthBarOver != null)
			{
				healthBarOver.Destroy();
			}
			level = _level;
			Setup();
			// Placing at the same cell removes and re-adds the grid entry and re-applies the
			// reveal check.
			PlaceInGrid(parentLevel, GridPosX, gridPosY);
			// Zeroing first lets AddHealth set the scaled value, cap it, redraw the bar and drop
			// the regen handler if the enemy is full.
			Health = 0;
			AddHealth(Mathf.FloorToInt(num * healthMax));
			AddRegenHandler();
			// The instance is built only to tell RemoveEffectInstance what to remove.
			Effects.RemoveEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(Effects, 0, this));
		}
	}

	/// <summary>
	/// Recomputes health and damage after the toughness factors change; health is reset to the new
	/// full maximum.
	/// </summary>
	public virtual void ApplyToughness()
	{
		SetupLife();
		SetupDamage();
	}

	/// <summary>
	/// Damage is 3 at level 1 and grows by 2 + i for each level i from 2 up; level 3 gives 3 + 4 +
	/// 5 = 12, which toughnessDamage 1.5 floors to 18.
	/// </summary>
	protected virtual void SetupDamage()
	{
		int num = 3;
		if (Level > 1)
		{
			for (int i = 2; i <= Level; i++)
			{
				num += 2 + i;
			}
		}
		Damage = num;
		Damage = Mathf.FloorToInt(Damage * toughnessDamage);
	}

	/// <summary>
	/// Life is 6 at level 1 and grows by 5 + 2i for each level i from 2 up; level 3 gives 6 + 9 +
	/// 11 = 26. Health and HealthMax both get the scaled value, so the enemy starts at full health.
	/// </summary>
	protected virtual void SetupLife()
	{
		int num = 6;
		if (Level > 1)
		{
			for (int i = 2; i <= Level; i++)
			{
				num += 5 + i * 2;
			}
		}
		num = Mathf.FloorToInt(num * toughnessHealth);
		Health = num;
		HealthMax = num;
	}

	/// <summary>
	/// A positive sprite number selects a numbered sprite; otherwise spriteName is loaded as a
	/// texture using a 30x30 pixel region.
	/// </summary>
	public SpriteBase GetSprite(float _inGameWidth, float _inGameHeight)
	{
		SpriteBase spriteBase;
		if (spriteNumber > 0)
		{
			spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, _inGameWidth, _inGameHeight, hueShift);
		}
		else
		{
			spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0f, 0f, 30f, 30f), _inGameWidth, _inGameHeight, hueShift);
		}
		// Swapping UV 0 with 1 and 2 with 3 draws the texture flipped on the same quad.
		if (spriteFlip)
		{
			Mesh mesh2 = ((MeshFilter)spriteBase.GetComponent("MeshFilter")).mesh;
			Vector2[] uv = new Vector2[4]
			{
				mesh2.uv[1],
				mesh2.uv[0],
				mesh2.uv[3],
				mesh2.uv[2]
			};
			mesh2.uv = uv;
		}
		return spriteBase;
	}

	/// <summary>
	/// With no spriteName, the sprite number picks a portrait texture name from the enemy portrait
	/// folder, using a 128x128 region. The constructor does not set spriteName, so it stays null
	/// unless something assigns it.
	/// </summary>
	public SpriteBase GetPortrait(float _inGameWidth, float _inGameHeight)
	{
		bool flag = true;
		SpriteBase spriteBase;
		if (spriteName == null)
		{
			string text = string.Empty;
			switch (spriteNumber)
			{
			case 5120:
				text = "Goat";
				break;
			case 5121:
				text = "Zombie";
				break;
			case 5122:
				text = "MeatMan";
				break;
			case 5123:
				text = "Goblin";
				break;
			case 5124:
				text = "Druid";
				break;
			case 5125:
				text = "Serpent";
				break;
			case 5126:
				text = "Vampire";
				break;
			case 5127:
				text = "Plant";
				break;
			case 5128:
				text = "AcidPlant";
				break;
			case 5129:
				text = "PoisonPlant";
				break;
			case 5130:
				text = "ManaburnPlant";
				break;
			case 5131:
				text = "BarbPlant";
				break;
			case 5132:
				text = "Gorgon";
				break;
			case 5133:
				text = "Naga";
				break;
			case 5134:
				text = "Bandit";
				break;
			case 8192:
				text = "Golem";
				break;
			case 8193:
				text = "GooBlob";
				break;
			case 8194:
				text = "Troll";
				break;
			case 8195:
				text = "Djinn";
				break;
			case 8196:
				text = "Imp";
				break;
			case 8197:
				text = "DragonSpawn";
				break;
			case 8198:
				text = "Wraith";
				break;
			case 8199:
				text = "AnimatedArmor";
				break;
			case 8200:
				text = "Minotaur";
				break;
			case 8201:
				text = "Ratling";
				break;
			case 8202:
				text = "Revenant";
				break;
			case 8203:
				text = "Glenrick";
				break;
			// Unmatched numbers fall back to the Unknown portrait, and flag turns flipping off for
			// it.
			default:
				text = "Unknown";
				flag = false;
				break;
			}
			spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/" + text, new Vector4(0f, 0f, 128f, 128f), _inGameWidth, _inGameHeight, hueShift);
		}
		else
		{
			spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0f, 0f, 128f, 128f), _inGameWidth, _inGameHeight, hueShift);
		}
		if (spriteFlip && flag)
		{
			Mesh mesh2 = ((MeshFilter)spriteBase.GetComponent("MeshFilter")).mesh;
			Vector2[] uv = new Vector2[4]
			{
				mesh2.uv[1],
				mesh2.uv[0],
				mesh2.uv[3],
				mesh2.uv[2]
			};
			mesh2.uv = uv;
		}
		return spriteBase;
	}

	/// <summary>
	/// The graphic is created only once, so calls through SetEnemyLevel reuse it and rebuild only
	/// its children.
	/// </summary>
	protected void SetupGraphic()
	{
		if (graphic == null)
		{
			graphic = GetSprite(1f, 1f);
		}
		// Enemies with NoExperienceEffect get no level badge and no badge handler, which leaves
		// both null; the code below checks them for null before using them.
		if (!Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			// The badge sprite number is formed by OR-ing Level - 1 into a fixed base, so level 1
			// uses the base number itself.
			levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(7168 | (Level - 1), 0.8f, 0.8f);
			graphic.AddChild(levelIndicator);
			levelIndicator.transform.localPosition = new Vector3(0f, 0f, -0.3f);
			levelIndicatorHandler = new EnemyLevelIndicatorHandler(this);
			EventManager.AddHandler(levelIndicatorHandler);
		}
		SetupMiniHealthbar();
		effects.SetInGameObject(graphic);
	}

	/// <summary>
	/// Creates the three bars at the sprite's right edge, layered by z offset (red -0.2, green
	/// -0.3, yellow -0.4), with yellow hidden, then sizes them from current health.
	/// </summary>
	protected virtual void SetupMiniHealthbar()
	{
		healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.AddChild(healthBar);
		healthBar.SetColor(Color.green);
		healthBar.Height = 1f;
		healthBar.Width = miniHealthBarWidth;
		healthBar.transform.localPosition = new Vector3(1f - miniHealthBarWidth, 0f, -0.3f);
		healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.AddChild(healthBarBack);
		healthBarBack.SetColor(Color.red);
		healthBarBack.Height = 1f;
		healthBarBack.Width = miniHealthBarWidth;
		healthBarBack.transform.localPosition = new Vector3(1f - miniHealthBarWidth, 0f, -0.2f);
		healthBarOver = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.AddChild(healthBarOver);
		healthBarOver.SetColor(Color.yellow);
		healthBarOver.Height = 1f;
		healthBarOver.Width = miniHealthBarWidth;
		healthBarOver.transform.localPosition = new Vector3(1f - miniHealthBarWidth, 0f, -0.4f);
		healthBarOver.Visible = false;
		SetMiniHealthBar();
	}

	/// <summary>
	/// Called when the enemy's cell has reveal level 1: a generic indicator is placed at the cell,
	/// and the real sprite and badge are hidden.
	/// </summary>
	public void Conceal()
	{
		scoutIndicator = new GenericEnemyIndicator(parentLevel, gridPosX, gridPosY);
		graphic.Visible = false;
		if (levelIndicator != null)
		{
			levelIndicator.Visible = false;
		}
	}

	/// <summary>
	/// Makes the sprite and badge visible again, and hides every bar when health is at or above
	/// maximum; it never turns bars on, which is left to SetMiniHealthBar.
	/// </summary>
	public void Show()
	{
		graphic.Visible = true;
		if (levelIndicator != null)
		{
			levelIndicator.Visible = true;
		}
		if (health >= healthMax)
		{
			healthBar.Visible = false;
			healthBarBack.Visible = false;
			healthBarOver.Visible = false;
		}
	}

	/// <summary>
	/// Caps the damage so that at least 1 health remains; 10 damage on 5 health becomes 4, and at 1
	/// health it deals 0. It goes through the overload that also queues the poison cure event.
	/// </summary>
	public void TakeNonLethalDamage(int _damage)
	{
		int num = _damage;
		if (num > Health - 1)
		{
			num = Health - 1;
		}
		TakeDamage(num);
	}

	/// <summary>
	/// Ignored once the enemy is dead or at zero health. Lethal damage has three outcomes, checked
	/// in order: a death protection effect is consumed, a revive effect replaces the enemy through
	/// its trigger event, or death events are queued. A surviving enemy then starts regenerating
	/// and may spawn, blink or retreat, depending on its effects.
	/// </summary>
	public virtual void TakeDamage(int _damage, bool _popsPoison)
	{
		if (health <= 0 || !isAlive)
		{
			return;
		}
		if (_popsPoison)
		{
			EventManager.AddEvent(new EnemyPoisonCureEvent());
		}
		// Any hit on a slowed enemy queues removal of the slow at the end of the queue.
		if (Effects.CheckEffect(typeof(SlowedEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new EnemyRemoveSlowEvent(this));
		}
		health -= _damage;
		SetMiniHealthBar();
		if (Health <= 0)
		{
			isAlive = false;
			Health = 0;
			// Death protection is used up: health is set to exactly 1, and damage drops to
			// round(Damage * 0.85), so 12 becomes 10.
			if (Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(gridPosX, gridPosY), 0.1f));
				Effects.RemoveEffect(typeof(DeathProtectionEffect));
				Health = 0;
				AddHealth(1);
				isAlive = true;
				Damage = (int)Mathf.Round(Damage * 0.85f);
				EventManager.AddEvent(new UIRefreshTabPanelsEvent());
			}
			else if (Effects.CheckEffect(typeof(ReviveEffect)))
			{
				Health = 0;
				// The revive trigger is given the cell and level where the enemy died, because
				// this instance is removed before the trigger is processed.
				ReviveEffect reviveEffect = (ReviveEffect)Effects.GetEffectInstance(typeof(ReviveEffect));
				reviveEffect.reviveTrigger.gridX = gridPosX;
				reviveEffect.reviveTrigger.gridY = gridPosY;
				reviveEffect.reviveTrigger.parentLevel = parentLevel;
				if (parentLevel == GameManager.gridManager.CurrentGrid)
				{
					EventManager.AddEvent(new AnimLevelUpEvent(gridPosX, gridPosY, 0.1f));
				}
				EventManager.AddEvent(reviveEffect.reviveTrigger);
				if (parentLevel.IsRevealed(gridPosX, gridPosY))
				{
					EventManager.AddEvent(new RevealEvent(parentLevel, gridPosX, gridPosY, false, false));
				}
				EventManager.AddEvent(new MouseOverGridEvent(new GridPos(GridPosX, GridPosY)));
				// Kill removes the sprite and handlers, and RemoveEnemy clears the cell; isAlive
				// stays false, so the method returns below.
				Kill();
				parentLevel.RemoveEnemy(GridPosX, GridPosY);
				GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
				EventManager.AddEvent(new EnemyReviveEvent(this));
				// If this enemy was the selected one, its selection is cleared and a new selection
				// is queued for the same cell.
				LastEnemySelectionHandler lastEnemySelectionHandler = (LastEnemySelectionHandler)EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));
				if (lastEnemySelectionHandler != null && lastEnemySelectionHandler.Enemy == this)
				{
					lastEnemySelectionHandler.UnselectEnemy();
					EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(gridPosX, gridPosY)));
				}
			}
			else
			{
				EventManager.AddEvent(new EnemyDeathEvent(GameManager.player, this));
				EventManager.AddEvent(new AnimEnemyDeathEvent(this, GameManager.player, new GridPos(gridPosX, gridPosY), _damage, 0.1f));
			}
		}
		// Only surviving enemies reach the reactions below.
		if (!isAlive)
		{
			return;
		}
		AddRegenHandler();
		if (Effects.CheckEffect(typeof(SpawnEffect)))
		{
			SpawnEffect spawnEffect = (SpawnEffect)Effects.GetEffectInstance(typeof(SpawnEffect));
			EventManager.AddEvent(new EnemySpawnEvent(spawnEffect.spawnType, level, parentLevel, new GridPos(gridPosX, gridPosY), null));
			if (parentLevel == GameManager.gridManager.CurrentGrid)
			{
				EventManager.AddEvent(new AnimLevelUpEvent(gridPosX, gridPosY, 0.1f));
			}
		}
		if (Effects.CheckEffect(typeof(BlinkEffect)))
		{
			GridPos monsterTeleportLocation = parentLevel.GetMonsterTeleportLocation();
			EventManager.AddEventAtEndOfQueue(new EnemyBlinkEvent(this, monsterTeleportLocation, _distantAllowed: false));
		}
		if (Effects.CheckEffect(typeof(CowardlyEffect)) && ParentLevel == GameManager.gridManager.CurrentGrid)
		{
			// The direction points from the player toward the enemy; an enemy at (5,3) with the
			// player at (4,3) gives (1,0).
			int _dirX = GridPosX - GameManager.player.GridPosX;
			int _dirY = GridPosY - GameManager.player.GridPosY;
			EventManager.AddEventAtEndOfQueue(new EnemyRetreatEvent(this, _dirX, _dirY));
		}
	}

	public virtual void TakeDamage(int _damage)
	{
		TakeDamage(_damage, _popsPoison: true);
	}

	/// <summary>
	/// Registers a new EnemyRegenHandler when none exists. If the current handler is an
	/// EnemyPoisonHandler with no stored regen handler, a new one is stored in it instead of being
	/// registered.
	/// </summary>
	public void AddRegenHandler()
	{
		if (regenHandler == null)
		{
			regenHandler = new EnemyRegenHandler(this);
			EventManager.AddHandler(regenHandler);
		}
		else if (regenHandler.GetType() == typeof(EnemyPoisonHandler) && ((EnemyPoisonHandler)regenHandler).OldRegenHandler == null)
		{
			((EnemyPoisonHandler)regenHandler).OldRegenHandler = new EnemyRegenHandler(this);
		}
	}

	public bool IsMagicImmune()
	{
		return Effects.CheckEffect(typeof(ImmuneMagicEffect));
	}

	/// <summary>
	/// Returns the magic resist effect's percentage, or 100 when ImmuneMagicEffect is present,
	/// which takes priority.
	/// </summary>
	public int GetMagicResist()
	{
		int _resist = 0;
		if (Effects.CheckEffect(typeof(MagicResistEffect)))
		{
			MagicResistEffect obj = (MagicResistEffect)Effects.GetEffectInstance(typeof(MagicResistEffect));
			_resist = obj.resistancePercentage;
		}
		if (Effects.CheckEffect(typeof(ImmuneMagicEffect)))
		{
			return 100;
		}
		return _resist;
	}

	public int GetPhysicalResist()
	{
		int _resist = 0;
		if (Effects.CheckEffect(typeof(PhysicalResistEffect)))
		{
			PhysicalResistEffect obj = (PhysicalResistEffect)Effects.GetEffectInstance(typeof(PhysicalResistEffect));
			_resist = obj.resistancePercentage;
		}
		return _resist;
	}

	/// <summary>
	/// Checks the 3x3 block centred on the enemy, including its own cell.
	/// </summary>
	public bool HasAdjacentPlayer()
	{
		PlayerObject player = PlayerObject.GetPlayer();
		if (player != null)
		{
			for (int i = -1; i < 2; i++)
			{
				for (int j = -1; j < 2; j++)
				{
					if (player.GridPosX == gridPosX + i && player.GridPosY == gridPosY + j)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Does not clear the grid cell; callers remove the enemy from its level separately, as the
	/// revive path does.
	/// </summary>
	public void Kill()
	{
		if (graphic != null)
		{
			graphic.Destroy();
		}
		if (regenHandler != null)
		{
			EventManager.RemoveHandler(regenHandler);
			regenHandler = null;
		}
		if (levelIndicatorHandler != null)
		{
			EventManager.RemoveHandler(levelIndicatorHandler);
			levelIndicatorHandler = null;
		}
	}

	/// <summary>
	/// Health never exceeds HealthMax after this call. Reaching full health removes the
	/// regeneration handler, through RemovePoisonHandler for a poison handler and through
	/// EventManager otherwise.
	/// </summary>
	public virtual void AddHealth(int _health)
	{
		health += _health;
		if (health >= healthMax)
		{
			health = healthMax;
			if (regenHandler != null)
			{
				if (regenHandler.GetType() == typeof(EnemyPoisonHandler))
				{
					((EnemyPoisonHandler)regenHandler).RemovePoisonHandler();
				}
				else
				{
					EventManager.RemoveHandler(regenHandler);
				}
				regenHandler = null;
			}
		}
		SetMiniHealthBar();
		// Leaving the enraged state: when health rises above berserkPercentage of the maximum,
		// damage is divided by 1.5 and rounded up (15 becomes 10), and the enraged effect is
		// swapped for a BerserkerEffect with the same percentage.
		if (Effects.CheckEffect(typeof(BerserkerEnragedEffect)) && Health > HealthMax * ((BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect))).berserkPercentage && Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
		{
			Damage = Mathf.CeilToInt(Damage / 1.5f);
			BerserkerEnragedEffect _effect = (BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect));
			Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, _effect.berserkPercentage));
			Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
		}
	}

	/// <summary>
	/// If the enemy is already placed, its old cell is cleared on the given level before the new
	/// cell is registered. The sprite sits at z -1 within the level and is concealed when the
	/// cell's reveal level is 1.
	/// </summary>
	public void PlaceInGrid(GridLevel _parentLevel, int _gridX, int _gridY)
	{
		if (gridPosX >= 0 && gridPosY >= 0)
		{
			_parentLevel.RemoveEnemy(gridPosX, gridPosY);
		}
		parentLevel = _parentLevel;
		_parentLevel.AddChild(graphic);
		graphic.transform.localPosition = new Vector3(_gridX, _gridY, -1f);
		gridPosX = _gridX;
		gridPosY = _gridY;
		_parentLevel.PlaceEnemy(_gridX, _gridY, this);
		Show();
		if (_parentLevel.terrain[_gridX, _gridY].RevealLevel == 1)
		{
			Conceal();
		}
	}

	/// <summary>
	/// Moves within the current level: it clears the old cell's enemy and the flag bit with value
	/// 16 (&amp; -17 equals &amp; ~16), then regenerates the path from the old cell. It then
	/// occupies the new cell and re-checks concealment.
	/// </summary>
	public virtual void MoveTo(int _gridX, int _gridY)
	{
		parentLevel.terrain[gridPosX, gridPosY].Enemy = null;
		parentLevel.terrain[gridPosX, gridPosY].Flags &= (GridFlags)(-17);
		GameManager.interfaceManager.pathManager.GeneratePath(gridPosX, gridPosY);
		gridPosX = _gridX;
		gridPosY = _gridY;
		parentLevel.SetOccupied(new GridPos(gridPosX, gridPosY));
		graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -1f);
		parentLevel.terrain[gridPosX, gridPosY].Enemy = this;
		Show();
		if (parentLevel.terrain[gridPosX, gridPosY].RevealLevel == 1)
		{
			Conceal();
		}
	}

	/// <summary>
	/// Returns the adjustment to add to _damage: the corroded count minus the reduction count, with
	/// the reduction capped so the total never drops below 0. Damage 4 with corrosion 2 and
	/// reduction 10 gives 2 - 6 = -4, for a total of 0.
	/// </summary>
	public int CheckAdditionalDamage(int _damage)
	{
		int bonusDamage = 0;
		if (Effects.CheckEffect(typeof(CorrodedEffect)))
		{
			int effectCount = ((CorrodedEffect)Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
			bonusDamage += effectCount;
		}
		if (Effects.CheckEffect(typeof(DamageReductionEffect)))
		{
			int reductionCount = ((DamageReductionEffect)Effects.GetEffectInstance(typeof(DamageReductionEffect))).EffectCount;
			if (reductionCount > _damage + bonusDamage)
			{
				reductionCount = _damage + bonusDamage;
			}
			bonusDamage -= reductionCount;
		}
		return bonusDamage;
	}

	/// <summary>
	/// Uses the player's magic or physical resist, chosen by whether this enemy deals magic damage,
	/// and capped. Flat reduction is subtracted first, then the resist percentage rounded down,
	/// then extra damage is added. With base 10, reduction 2, resist 25% and extra 1, the steps
	/// give 8, then 8 - 2 = 6, then 7.
	/// </summary>
	public int CalcDamage(AttackInfoObject _attackInfo, int _customDamage = -1)
	{
		int resistPercent = 0;
		if (Effects.CheckEffect(typeof(MagicDamageEffect)))
		{
			resistPercent = _attackInfo.playerMagicResist;
			if (resistPercent > _attackInfo.playerMagicResistCap)
			{
				resistPercent = _attackInfo.playerMagicResistCap;
			}
		}
		else
		{
			resistPercent = _attackInfo.playerPhysicalResist;
			if (resistPercent > _attackInfo.playerPhysicalResistCap)
			{
				resistPercent = _attackInfo.playerPhysicalResistCap;
			}
		}
		int finalDamage = _attackInfo.enemyBaseDamage;
		// -1 means no custom damage; a custom value of 0 yields 0, with no extra damage.
		if (_customDamage != -1)
		{
			finalDamage = _customDamage;
		}
		finalDamage = Mathf.Max(0, finalDamage - _attackInfo.playerDamageReduction);
		finalDamage = Mathf.Max(0, finalDamage - (int)Mathf.Floor(finalDamage * (resistPercent / 100f)));
		// Extra damage is added only when some damage got through or a positive custom damage was
		// given, so a fully blocked attack stays at 0.
		if (finalDamage > 0 || _customDamage > 0)
		{
			finalDamage += _attackInfo.enemyExtraDamage;
		}
		return finalDamage;
	}

	public InfoPanelBase CreateInfoPanel()
	{
		return EnemyInfoPanel.CreateNew(this);
	}

	/// <summary>
	/// Does nothing before the bars exist. The green bar's height is the health fraction; above the
	/// maximum it stays full, and the yellow bar shows the excess as a fraction of the maximum,
	/// capped at 1, so 30 of 20 gives yellow 0.5.
	/// </summary>
	public void SetMiniHealthBar()
	{
		if (!(healthBar != null))
		{
			return;
		}
		if (Health == HealthMax)
		{
			healthBar.Visible = false;
			healthBarBack.Visible = false;
			healthBarOver.Visible = false;
		}
		else if (Health < HealthMax)
		{
			healthBar.Visible = true;
			healthBarBack.Visible = true;
			healthBarOver.Visible = false;
		}
		else if (health > healthMax)
		{
			healthBar.Visible = true;
			healthBarBack.Visible = true;
			healthBarOver.Visible = true;
		}
		// Skips sizing when the maximum is zero, which avoids dividing by it.
		if (healthMax > 0)
		{
			healthBar.Height = Mathf.Max(health, 0f) / healthMax;
			if (Health > HealthMax)
			{
				healthBar.Height = 1f;
				healthBarOver.Height = Mathf.Min(health - healthMax, healthMax) / (float)healthMax;
			}
		}
	}

	/// <summary>
	/// With _recalc, the enemy-to-player vector is turned 90 degrees in the plane, in a direction
	/// chosen by the sign of x. It is then flipped 180 degrees half the time and tilted by a random
	/// angle from -30 to 30 degrees. Without _recalc, the cached rotation is returned, and in both
	/// cases noLastHit becomes false.
	/// </summary>
	public Quaternion GetHitRotation(bool _recalc)
	{
		if (_recalc)
		{
			PlayerObject player = GameManager.player;
			Vector3 lhs = new Vector3(player.GridPosX - gridPosX, player.GridPosY - gridPosY, 0f);
			if (lhs.x > 0f)
			{
				lhs = Vector3.Cross(lhs, Vector3.back);
			}
			else
			{
				lhs = Vector3.Cross(lhs, Vector3.forward);
			}
			Quaternion quaternion = Quaternion.FromToRotation(Vector3.up, lhs);
			if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
			{
				quaternion *= Quaternion.AngleAxis(180f, Vector3.forward);
			}
			lastHitRotation = quaternion * Quaternion.AngleAxis(UnityEngine.Random.Range(-30f, 30f), new Vector3(0f, 0f, 1f));
		}
		noLastHit = false;
		return lastHitRotation;
	}
}
