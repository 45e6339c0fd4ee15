/*
 * Defines a vampire crypt dungeon and a small Venus set piece, along with their quests, items,
 * status effects, events and event handlers. Each dungeon builder sets its difficulty, regions,
 * music and enemy lists, calls BuildLevel, and then registers a handler with EventManager. The
 * handlers respond to queued game events. VampireCryptHandler re-conceals vampires that are far
 * from the player. VenusHandler opens speech-bubble dialogs whose buttons raise reply events back
 * into the same handler, and a per-instance flag switches it from the donation offer to idle chat.
 * The veto events carry a slot index, and the veto quests take their prerequisites from the
 * kingdom's quest manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class VampireCryptDungeon: DungeonBuilderBase
{
	public VampireCryptDungeon()
	{
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.5f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		
		// Three region types go into the pool; which one a run uses is left to the base builder.
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));
		
		// Only one boss type is listed, so the boss pool for this dungeon starts with just
		// VampireBoss.
		bossTypeList.Add(typeof(VampireBoss));
		
		difficultyRating = Difficulty.Hard;
		
		// The song lists are cleared before adding, so anything the base constructor put in is
		// replaced rather than added to.
		introSongList.Clear();
		introSongList.Add("TundraIntro");
		normalSongList.Clear();
		normalSongList.Add("TundraLoop");
	}
	
	/// <summary>
	/// Order matters here. base.Build runs first, then the enemy list is rebuilt and trimmed, and
	/// only then is the level built. Each call also registers a fresh VampireCryptHandler after the
	/// level exists.
	/// </summary>
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// Cleared after base.Build, so whatever base.Build left in the list is discarded in favour
		// of the entries below.
		enemyTypeList.Clear();
		// Vampire is added twice, so the list holds seven entries and Vampire fills two of them
		// before TrimEnemiesSelectively runs.
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(Imp));
		TrimEnemiesSelectively();
		BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);
		// Each Build call adds a new handler instance, so building this dungeon twice registers
		// two handlers that both react to the same events.
		EventManager.AddHandler(new VampireCryptHandler());
	}
}
/// <summary>
/// Subscribes to enemy deaths and enemy blinks. Either event can cause vampires far from the player
/// to be partially concealed again.
/// </summary>
public class VampireCryptHandler : GameEventHandler
{
	public VampireCryptHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyBlinkEvent));
	}
	
	/// <summary>
	/// Scans every cell of the main dungeon grid and conceals Vampire, VampireBoss and
	/// ViciousVampireBoss enemies that are outside the 3x3 square centred on the player. Grids that
	/// are not the main dungeon are left untouched. The type test uses exact GetType equality, so
	/// subclasses of these three types are not matched.
	/// </summary>
	private void ConcealVamps(GridLevel grid)
	{
		if (grid.IsMainDungeon)
		{
			for (int i = 0; i < grid.xBlocks; i++)
				for (int j = 0; j < grid.yBlocks; j++)
				{
					var enemy = grid.GetEnemy(i, j);
					if (enemy != null)
					{
						if (enemy.GetType() == typeof(Vampire) || enemy.GetType() == typeof(VampireBoss) || enemy.GetType() == typeof(ViciousVampireBoss))
						{
							var player = GameManager.player;
							// A cell is far enough if it is at least 2 away on either axis. For
							// example, with the player at (5,5), a vampire at (6,7) differs by 1
							// and 2, so it qualifies. A vampire at (6,6) differs by 1 and 1, so it
							// stays visible.
							if (Mathf.Abs(player.GridPosX - i) >= 2 || Mathf.Abs(player.GridPosY - j) >= 2)
							{
								// Only cells whose RevealLevel is exactly 2 are concealed. Cells
								// at any other reveal level are skipped and produce no animation
								// event.
								if (grid.terrain[i, j].RevealLevel == 2)
								{
									grid.PartiallyConcealGrid(i, j);
									// A conceal animation is queued per cell, so several vampires
									// produce several animation events in the same pass.
									EventManager.AddEvent(new AnimConcealEvent(new GridPos(i, j), 0.01f));
								}
							}
						}
					}
				}
		}
	}
	
	/// <summary>
	/// Runs on any enemy's death, not only a vampire's. The grid is taken from the dead enemy's
	/// parent level.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		GridLevel grid = _event.enemy.ParentLevel;
		ConcealVamps(grid);
	}
	
	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		// Only an exact VampireBoss blink triggers concealment. Blinks by other enemies, including
		// ViciousVampireBoss, are ignored here.
		if (_event.enemy.GetType() == typeof(VampireBoss))
		{
			GridLevel grid = _event.enemy.ParentLevel;
			ConcealVamps(grid);
		}
	}
}
/// <summary>
/// Completed by clearing VampireCryptDungeon once. Completing it fires a DungeonBuildingSpawnEvent
/// carrying the NamtarDungeon_Building type and pays a reward of 250.
/// </summary>
public class VampireCryptQuest01: VictoryQuestBase
{
	public VampireCryptQuest01()
	{
		dungeonGoal.Add(typeof(VampireCryptDungeon), 1);
		
		active = true;
		hidden = false;
		anyOneDungeon = false;
		
		reward = 250;
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(NamtarDungeon_Building)});
		
		name = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Name");
		description = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Description");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
/// <summary>
/// Hidden quest with the same single-clear goal plus a minimum class count of 4. It defines no
/// reward and no completion events.
/// </summary>
public class VampireCryptQuest02: VictoryQuestBase
{
	public VampireCryptQuest02()
	{
		dungeonGoal.Add(typeof(VampireCryptDungeon), 1);
		
		active = true;
		hidden = true;
		anyOneDungeon = false;
		
		minClassCount = 4;
		
		name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
		description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");
	}
}
public class VampireDamnedEffect: AppliedEffect
{	
	public VampireDamnedEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Damned");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Damned");
		
		spriteNum = 47228;
		borderStyle = 72;
	}
}
/// <summary>
/// Kingdom map building that owns one VampireCryptDungeon instance, created when the building is
/// constructed.
/// </summary>
public class VampireDungeon_Building : DungeonBuildingBase
{
	public VampireDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Name");
		description = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Desc");
		
		dungeon = new VampireCryptDungeon();
		
		mapPos = new Vector2(17.2f, 6f);
	}
}
/// <summary>
/// Tradable monster-head item. The two numbers passed to the base constructor are taken as they
/// stand.
/// </summary>
public class VampireHead : MonsterHeadItem
{
	public VampireHead()
		: base(350, -1, TextManager.getTextManager().GetText("InvItemName_VampireHead"), "textures/vampire", InventoryItemType.Tradable)
	{
		SetAllSpriteNumbers (14342);
	}
}
/// <summary>
/// Lockerable physical item that grants a life-steal effect while it is held.
/// </summary>
public class VampireSwordItem : InventoryItem
{
	public VampireSwordItem()
		: base(25, 50, TextManager.getTextManager().GetText("InvItemName_VampireSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		
		description = TextManager.getTextManager().GetText("InvItemDescription_VampireSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_VampireSword");
		
		SetAllSpriteNumbers(19456);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// The effect is added to GameManager.player rather than to the _player argument, before
		// the base inventory logic runs.
		GameManager.player.Effects.AddEffectInstance (typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		
		base.AddedToInventory (_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal passes a new effect instance along with its type, so matching is left to
		// RemoveEffectInstance.
		GameManager.player.Effects.RemoveEffectInstance (typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		
		base.RemovedFromInventory (_player);
	}
}
public class VampireThirstEffect: AppliedEffect
{	
	public VampireThirstEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Thirst");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Thirst");
		
		spriteNum = 47229;
		borderStyle = 72;
	}
}
public class VampireUndeadEffect: AppliedEffect
{	
	public VampireUndeadEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Undead");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Undead");
		
		spriteNum = 47230;
		borderStyle = 72;
	}
}
/// <summary>
/// Gives each enemy at most one poison application from melee hits. enemyList lives as long as the
/// handler instance, so an enemy poisoned once is never poisoned again through this handler.
/// </summary>
public class VenomBladeHandler : GameEventHandler
{
	List<EnemyBase> enemyList;
	
	public VenomBladeHandler()
		:base(5)
	{
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		enemyList = new List<EnemyBase>();
	}
	
	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		//only add poison to an enemy once
		if (!enemyList.Contains (_event.enemy))
		{
			// The poison event is queued before the enemy is recorded. A second melee hit on the
			// same enemy finds it in the list and queues nothing.
			EventManager.AddEvent (new EnemyPoisonEvent(_event.player, _event.enemy));
			enemyList.Add (_event.enemy);
		}
	}
}
/// <summary>
/// Lockerable physical item. It holds a poison-stack strike effect in its own AddedEffects, and it
/// also grants one to the player while in their inventory.
/// </summary>
public class VenomSwordItem : InventoryItem
{
	public VenomSwordItem()
		: base(16, 50, TextManager.getTextManager().GetText("InvItemName_VenomSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		
		description = TextManager.getTextManager().GetText("InvItemDescription_VenomSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_VenomSword");
		
		SetAllSpriteNumbers(9225);
		
		// Registered at construction, independently of the player copy added in AddedToInventory.
		AddedEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(AddedEffects, 2));
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// Uses the _player argument's effect manager, and adds the effect before the base
		// inventory logic runs.
		_player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 2));
		
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 2));
		
		base.RemovedFromInventory(_player);
	}
}
/// <summary>
/// Requires one GnomeDungeon clear by an elf party with at least three of Fighter, Berserker and
/// Warlord. Completion spawns the ranked dungeon building and queues five follow-up quests, in the
/// order they are added.
/// </summary>
public class VentureElfWarriorQuest: VictoryQuestBase
{
	public VentureElfWarriorQuest()
	{
		dungeonGoal.Add(typeof(GnomeDungeon), 1);
		
		active = true;
		hidden = false;
		anyOneDungeon = false;
		
		classList.Add(typeof(ClassFighter));
		classList.Add(typeof(ClassBerserker));
		classList.Add(typeof(ClassWarlord));
		
		minClassCount = 3;
		
		raceList.Add(typeof(RaceElf));
		
		reward = 350;
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(RankedDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(RankedHalflingMageQuest)});
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(UnlikelyForestMultiQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(UnlikelyDesertMultiQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(UnlikelyTundraMultiQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(UnlikelySwampMultiQuest)});
		
		name = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Name");
		description = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Description");
		buildingPos = new Vector2(9f, 10.5f);
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
#region events
/// <summary>
/// Raised to open a conversation with a Venus actor. storeEvent is false, unlike the three reply
/// events, which keep the base default.
/// </summary>
public class VenusEvent : GameEvent
{
	public EnemyBase actor;
	
	public VenusEvent(EnemyBase _actor)
	{
		actor = _actor;
		
		storeEvent = false;
	}
}
/// <summary>
/// Raised by the piety-20 donation button. The actor is carried through so the reply bubble can be
/// placed next to it.
/// </summary>
public class VenusEvent_Reply01 : GameEvent
{
	public EnemyBase actor;
	
	public VenusEvent_Reply01(EnemyBase _actor)
	{
		actor = _actor;
	}
}
public class VenusEvent_Reply02 : GameEvent
{
	public EnemyBase actor;
	
	public VenusEvent_Reply02(EnemyBase _actor)
	{
		actor = _actor;
	}
}
public class VenusEvent_Reply03 : GameEvent
{
	public EnemyBase actor;
	
	public VenusEvent_Reply03(EnemyBase _actor)
	{
		actor = _actor;
	}
}
/// <summary>
/// Carries a quest trigger item. VenusPatrol passes null, and the set piece's quest trigger spawns
/// with this event type.
/// </summary>
public class VenusFillerEvent : GameEvent
{
	public QuestTrigger item;
	
	public VenusFillerEvent(QuestTrigger _item)
	{
		item = _item;
		
		storeEvent = false;
	}
}
#endregion
/// <summary>
/// Runs the Venus donation dialog. The first VenusEvent shows an offer with buttons gated by piety,
/// and each paid button raises a reply event back into this handler. Once any reply has been
/// handled, triggered stays true for the life of this instance, and later VenusEvents show a random
/// chat line instead of the offer.
/// </summary>
public class VenusHandler : GameEventHandler
{
	/// <summary>
	/// Set from the actor's parent level each time the offer dialog opens.
	/// </summary>
	GridLevel myGrid;
	
	bool triggered;
	
	public VenusHandler()
		:base(5)
	{
		typeList.Add(typeof(VenusEvent));
		typeList.Add(typeof(VenusEvent_Reply01));
		typeList.Add(typeof(VenusEvent_Reply02));
		typeList.Add(typeof(VenusEvent_Reply03));
	}

	/// <summary>
	/// With triggered set, it picks a chat key and returns early. Otherwise it builds the offer
	/// panel. The offer always has the Donate00 button, plus Donate01, 02 and 03 when piety reaches
	/// 20, 50 and 100.
	/// </summary>
	public virtual void ProcessGameEvent(VenusEvent _event)
	{
		if (triggered)
		{
			List<ButtonBase> replyList = new List<ButtonBase>();
			
			// The int overload of Random.Range excludes its upper bound, so this yields 0 to 7.
			string rand = Mathf.FloorToInt(Random.Range(0,8)).ToString();
			
			// Pads to two digits, so for example 3 becomes "03" and the key is
			// DungeonSign_Venus_Chat03.
			if (rand.Length < 2)
				rand = "0" + rand;
			
			string textKey = "DungeonSign_Venus_Chat" + rand;
			string text = TextManager.getTextManager().GetText(textKey);
			
			SpriteBase portrait = _event.actor.GetPortrait(2, 2);
			Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
			return;
		}

		myGrid = _event.actor.ParentLevel;

		var itemList = new List<ButtonBase>();
		
		string offerText = string.Empty;
		
		offerText = TextManager.getTextManager().GetText("EnemyBossSpeech_Brandonnn");
		
		SpriteBase offerPortrait = _event.actor.GetPortrait(2, 2);
		// Computed by hand as the cell centre plus the grid's world offset. For example, an actor
		// at (2,4) on a grid at the world origin gives (2.5, 4.5). The reply dialogs use
		// ConvertGridPos instead.
		Vector2 offerPos = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		
		// This button gets no mouse event, so choosing it raises none of the reply events and
		// leaves triggered false.
		PaperTextButton button = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate00"), 2, "fonts/DDCalli_18");
		itemList.Add(button);
		
		// The gates are cumulative. With piety 60, for example, the offer shows Donate00, Donate01
		// and Donate02, but not Donate03.
		if (GameManager.player.Piety >= 20)
		{
			PaperTextButton button2 = PaperTextButton.CreateNew(2, 1, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate01"), 2, "fonts/DDCalli_18");
			button2.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply01), _event.actor);
			itemList.Add(button2);
		}
		
		if (GameManager.player.Piety >= 50)
		{
			PaperTextButton button3 = PaperTextButton.CreateNew(2, 1, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate02"), 2, "fonts/DDCalli_18");
			button3.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply02), _event.actor);
			itemList.Add(button3);
		}
		
		if (GameManager.player.Piety >= 100)
		{
			PaperTextButton button4 = PaperTextButton.CreateNew(2, 1, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate03"), 2, "fonts/DDCalli_18");
			button4.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply03), _event.actor);
			itemList.Add(button4);
		}
		
		SpeechBubblePanel offerPanel = SpeechBubblePanel.CreateNew(offerText, itemList, offerPortrait, ImageAlign.left, offerPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(offerPanel));
	}
		
	/// <summary>
	/// Each reply handler sets triggered, then queues a piety change equal to its button's
	/// threshold, then the rewards, then its reply bubble. This one costs 20 piety and gives 15
	/// gold plus one health and one mana potion.
	/// </summary>
	public virtual void ProcessGameEvent(VenusEvent_Reply01 _event)
	{
		triggered = true;
		
		// The piety cost matches the gate of 20 that showed this button, so the player cannot be
		// offered it while holding less than the cost.
		EventManager.AddEvent (new PlayerPietyEvent(GameManager.player, -20, true));
		EventManager.AddEvent (new EarnGoldEvent(GameManager.player, 15));
		
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		
		List<ButtonBase> itemList = new List<ButtonBase>();
		
		string text = string.Empty;
		
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply01");
		
		SpriteBase portrait = _event.actor.GetPortrait(2, 2);
		Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
	
	/// <summary>
	/// Costs 50 piety and gives dwarven gauntlets plus two health and two mana potions.
	/// </summary>
	public virtual void ProcessGameEvent(VenusEvent_Reply02 _event)
	{
		triggered = true;
		
		EventManager.AddEvent (new PlayerPietyEvent(GameManager.player, -50, true));
		
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new DwarvenGauntletsItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		
		List<ButtonBase> itemList = new List<ButtonBase>();
		
		string text = string.Empty;
		
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply02");
		
		SpriteBase portrait = _event.actor.GetPortrait(2, 2);
		Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
	
	/// <summary>
	/// Costs 100 piety and gives three compression seals plus three health and three mana potions,
	/// queued as separate add-item events.
	/// </summary>
	public virtual void ProcessGameEvent(VenusEvent_Reply03 _event)
	{
		triggered = true;
		
		EventManager.AddEvent (new PlayerPietyEvent(GameManager.player, -100, true));
		
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent (new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		
		List<ButtonBase> itemList = new List<ButtonBase>();
		
		string text = string.Empty;
		
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply03");
		
		SpriteBase portrait = _event.actor.GetPortrait(2, 2);
		Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
}
/// <summary>
/// Enemy that uses the gold thief bandit's name and carries a pacifist effect. That effect is built
/// with a filler event whose item is null.
/// </summary>
public class VenusPatrol : EnemyBase
{
	public VenusPatrol(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_GoldThiefBandit");
		spriteNumber = 8199;
		
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new VenusFillerEvent(null)));
	}
}
/// <summary>
/// A fixed 9x9 ice-cave room that is fully revealed on build. It registers its own VenusHandler, so
/// the donation state starts fresh with each build.
/// </summary>
public class VenusSetPiece : DungeonBuilderBase
{
	public VenusSetPiece()
	{
		
	}
	
	/// <summary>
	/// The handler is registered after the level is built and revealed.
	/// </summary>
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel (_gridManager, new VenusSetPieceGenerator(), new IceCaveTileset(), _isRoot);
		
		RevealGrid();
		
		EventManager.AddHandler(new VenusHandler());
	}
	
	/// <summary>
	/// Queues the Brandonnn spawn at level 10 and three level-1 patrols, then the quest trigger,
	/// before the base pickup logic runs. Each of the positions used, (2,4), (7,6), (3,2), (6,3)
	/// and (5,6), is a Passable cell in VenusSetPieceGenerator's layout, so layout changes must
	/// keep them passable.
	/// </summary>
	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Brandonnn), 10, myGrid, new GridPos(2,4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(7,6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(3,2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(VenusPatrol), 1, myGrid, new GridPos(6,3), null));
		
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(VenusFillerEvent), 16402}, new GridPos(5, 6));
		
		base.FinalisePickups();
	}
}
public class VenusSetPieceGenerator : GeneratorBase
{
	public VenusSetPieceGenerator()
	{
		xBlocks = 9;
		yBlocks = 9;
	}
	
	/// <summary>
	/// Resets the grid and hand-sets all 81 cells. The outer ring is Destructible, and inside it
	/// sits a passable room, with Destructible cells at (2,1), (7,1), (4..7,4), (1,5), (7,5) and
	/// (1..2,6..7). It returns (6,1), which is itself a Passable cell.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos thirdPos = base.Generate(_gridLevel);
		thirdPos = new GridPos(6, 1);
		
		// The reset comes after base.Generate, so the explicit flags below define the final
		// layout.
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);
		
		return thirdPos;
	}
}
#region events
/// <summary>
/// Carries a veto slot index together with the info panel that asked for confirmation. storeEvent
/// is false.
/// </summary>
public class VetoClearConfirmEvent : GameEvent
{
	public int vetoIndex;
	public InfoPanelBase panel;
	
	public VetoClearConfirmEvent(int _vetoIndex, InfoPanelBase _panel)
	{
		panel = _panel;
		vetoIndex = _vetoIndex;
		
		storeEvent = false;
	}
}
public class VetoClearEvent : GameEvent
{
	public int vetoIndex;
	
	/// <summary>
	/// The parameterless constructor leaves vetoIndex at 0 and storeEvent at the base default. Only
	/// the indexed constructor sets storeEvent to false.
	/// </summary>
	public VetoClearEvent(){}
	
	public VetoClearEvent(int _vetoIndex)
	{
		vetoIndex = _vetoIndex;
		storeEvent = false;
	}
	
	/// <summary>
	/// Property wrapper around the public vetoIndex field. Reading or writing it goes to the same
	/// storage.
	/// </summary>
	public int VetoIndexIndex
	{
		get{return vetoIndex;}
		set{vetoIndex = value;}
	}
}
/// <summary>
/// Pairs a new item type, wrapped in TypeWrapper, with the veto slot index it applies to.
/// </summary>
public class VetoItemEvent : GameEvent
{
	public TypeWrapper newItemType;
	public int vetoIndex = 0;
	
	public VetoItemEvent(){}
	
	public VetoItemEvent(System.Type _newItemType, int _vetoIndex)
	{
		newItemType = new TypeWrapper(_newItemType);
		vetoIndex = _vetoIndex;
		
		storeEvent = false;
	}
	
	public TypeWrapper NewItemType
	{
		get{return newItemType;}
		set{newItemType = value;}
	}
	
	public int VetoIndexIndex
	{
		get{return vetoIndex;}
		set{vetoIndex = value;}
	}
}
#endregion
#region quests

/// <summary>
/// Hidden multi-quest whose prerequisites are the third class quest, at index 2, of Priest, Monk
/// and Paladin. KingdomManager.questManager must be set before construction, and each list must
/// have at least three entries, or the indexing throws.
/// </summary>
public class VetoSlotMultiQuest_Church : MultiQuestBase
{
	public VetoSlotMultiQuest_Church()
	{
		active = true;
		hidden = true;
		
		QuestManager manager = KingdomManager.questManager;
		
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassPriest))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassMonk))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassPaladin))[2]);
		
		name = "veto slot church";
		description = "get a new veto slot";
	}
}
/// <summary>
/// Same structure as the church variant, using Fighter, Berserker and Warlord.
/// </summary>
public class VetoSlotMultiQuest_Guild : MultiQuestBase
{
	public VetoSlotMultiQuest_Guild()
	{
		active = true;
		hidden = true;
		
		QuestManager manager = KingdomManager.questManager;
		
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassFighter))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassBerserker))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassWarlord))[2]);
		
		name = "veto slot guild";
		description = "get a new veto slot";
	}
}

/// <summary>
/// Same structure again, using Thief, Rogue and Assassin. The name and description are literal
/// strings rather than TextManager lookups.
/// </summary>
public class VetoSlotMultiQuest_Thief : MultiQuestBase
{
	public VetoSlotMultiQuest_Thief()
	{
		active = true;
		hidden = true;
		
		QuestManager manager = KingdomManager.questManager;
		
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassThief))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassRogue))[2]);
		requiredQuests.Add(manager.GetClassQuests(typeof(ClassAssassin))[2]);
		
		name = "veto slot thief";
		description = "get a new veto slot";
	}
}
#endregion
