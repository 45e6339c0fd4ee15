/*
 * Scripts several quest dungeon variants, each as a GameEventHandler that reacts to a shared init
 * event and to ordinary game events. Each init handler scans the root dungeon grid and stores what
 * later handlers depend on: a boss reference, a list of enemies to track, or effects and drops put
 * on enemies. It then sets the player name and shows an opening speech. From then on, deaths,
 * reveals, damage and item events advance each quest through one-time flags, counters and
 * shrinking lists. Init must therefore run before the handlers that read the stored boss or lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Q101: the boss only offers its transformation once the tracked non-boss enemies are gone. Each
/// tracked enemy that died leaves a food spot, and the transformation hands out food and brings in
/// a second-form boss.
/// </summary>
public class TripleDungeonHandler_Q101 : GameEventHandler {

  /// <summary>
  /// The enemy with IsBoss found by the init scan; if there are several, the last one in scan order
  /// (x outer, y inner) is kept. The talk and transform handlers read its level, cell and effects,
  /// so init must have run first.
  /// </summary>
  private EnemyBase bossTarget;
  /// <summary>
  /// Non-boss enemies from the init scan. They are removed on death or petrification, and the talk
  /// handler treats an empty list as the fight being over.
  /// </summary>
  private List<EnemyBase> fightList;
  /// <summary>
  /// Cells where tracked enemies died, not those that were petrified. The transform handler spawns
  /// one ration at each cell.
  /// </summary>
  private List<GridPos> foodDrops;

  /// <summary>
  /// Registers the event types whose ProcessGameEvent overloads follow in this class.
  /// </summary>
  public TripleDungeonHandler_Q101()
    : base(5) {
    typeList.Add(typeof(TripleDungeonInitEvent_Q101));
    typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
    typeList.Add(typeof(TripleDungeonTalkEvent_Q101));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(EnemyPetrifyEvent));
    typeList.Add(typeof(EnemySpawnEvent));

    fightList = new List<EnemyBase>();
    foodDrops = new List<GridPos>();
  }
  
  /// <summary>
  /// On a spawn of the second-form boss type, reads the enemy now at the spawn cell and, if
  /// ShowCodex is set, queues a codex entry keyed by that enemy's runtime type name.
  /// </summary>
  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(TripleQuestBoss_Q101_2)) {
      if (_event.parentLevel.GetEnemy(_event.gridX, _event.gridY).ShowCodex) { 
        EventManager.AddEvent(new CodexAddBossEntryEvent(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY).GetType().ToString()));
      }
    }
  }

  /// <summary>
  /// Sorts every enemy on the root grid into the boss slot or the fight list; an enemy is never put
  /// in both.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        if (grid.IsEnemy(x, y)) {
          if (!grid.GetEnemy(x, y).IsBoss) {
            fightList.Add(grid.GetEnemy(x, y));
          } else {
            bossTarget = grid.GetEnemy(x, y);
          }
        }
      }
    }

    GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest101");
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest101"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
  }

  /// <summary>
  /// Rewards the cleared fight and swaps the boss for its second form at the same cell.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event) {
    //Give some food first
    InventoryItem food;
    food = new RationItem();
    // The player receives one ration of 41 charges. Each death spot gets its own 8-charge ration.
    // With three tracked kills, the total is 41 + 3 × 8 = 65 charges.
    food.Charges = 41;
    EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, food));
    foreach (GridPos pos in foodDrops) {
      // A new RationItem is created on each pass so every spawned item is a separate object.
      food = new RationItem();
      food.Charges = 8;
      EventManager.AddEvent(new ItemSpawnEvent(bossTarget.ParentLevel, pos, food));
    }
    
    //The boss transforms
    EventManager.AddEvent(new EnemySpawnEvent(typeof(TripleQuestBoss_Q101_2), 10, bossTarget.ParentLevel, new GridPos(bossTarget.GridPosX, bossTarget.GridPosY)));
    // The spawn of the new form is queued before the death of the old one, and both reuse the old
    // boss's cell and level.
    EventManager.AddEvent(new EnemyDeathEvent(GameManager.player, bossTarget));
    EventManager.AddHandler(new PlayerFoodHandler());

    // Conceals every cell outside the 3×3 block around the player. With the player at (4,4), cells
    // (3..5, 3..5) stay as they are, while (6,4) is concealed because |4−6| = 2 > 1.
    GridLevel grid = GameManager.gridManager.CurrentGrid;
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        if (UnityEngine.Mathf.Abs(GameManager.player.GridPosX - x) > 1 || UnityEngine.Mathf.Abs(GameManager.player.GridPosY - y) > 1) {
          grid.PartiallyConcealGrid(x, y);
        }
      }
    }

    SpriteBase revenantPortrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Revenant", new UnityEngine.Vector4(0, 0, 128, 128), 2, 2);
    // The bubble is anchored at the centre of the first form's cell (+0.5), shifted by the grid's
    // world position. That is where the new form spawns.
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest101_3"), revenantPortrait, ImageAlign.left, new UnityEngine.Vector2(bossTarget.GridPosX + 0.5f + grid.transform.position.x, bossTarget.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

    EventManager.AddEvent(new MusicIntroLoopThemeEvent("DesertIntro2", "DesertLoop2", 5));
  }
  /// <summary>
  /// Decides whether the boss is ready to transform or still waiting for the fight to end.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonTalkEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.CurrentGrid;
    bool noEnemyLeft = true;
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        // Only non-boss enemies count, so the boss itself never keeps noEnemyLeft false.
        if (grid.IsEnemy(x, y) && !grid.GetEnemy(x,y).IsBoss) {
          noEnemyLeft = false;
        }
      }
    }

    // Either condition is enough. An empty fightList opens the dialogue even if untracked non-boss
    // enemies stand on the grid, and an empty grid opens it even if fightList still holds entries.
    if (fightList.Count == 0 || noEnemyLeft) {
      // Takes PacifistEffect off the boss before the transform button is offered.
      bossTarget.Effects.RemoveEffect(typeof(PacifistEffect));
      PaperTextButton mButton = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("System_Button_more"));
      // Releasing the button raises TripleDungeonTransformEvent_Q101 with bossTarget as argument,
      // which the transform overload above handles.
      mButton.AddEvent(MouseEventType.mouseRelease, typeof(TripleDungeonTransformEvent_Q101), new object[] { bossTarget });
      List<ButtonBase> buttons = new List<ButtonBase>();
      buttons.Add(mButton);

      string speech = TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest101_2");
      SpeechBubblePanel.CreateNew(speech, buttons, bossTarget.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(bossTarget.GridPosX + 0.5f + grid.transform.position.x, bossTarget.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none,SpeechBubbleType.speech);
    } else {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest101"), bossTarget.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(bossTarget.GridPosX + 0.5f + grid.transform.position.x, bossTarget.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }
  }

  /// <summary>
  /// Only tracked enemies add a food spot, so enemies missing from the init scan give none.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (fightList.Contains(_event.enemy)) {
      fightList.Remove(_event.enemy);
      foodDrops.Add(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    // An exact type comparison, so subclasses of the second-form boss do not trigger the closing
    // speech.
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q101_2)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest101_4"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }
  }

  /// <summary>
  /// Petrification drops an enemy from the fight without adding a food spot.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyPetrifyEvent _event) {
    if (fightList.Contains(_event.enemy)) {
      fightList.Remove(_event.enemy);
    }
  }
}
/// <summary>
/// Q102: druids are made pacifist and leave when talked to, rations are taken away, and once the
/// boss is seen, blood turns into barb plants.
/// </summary>
public class TripleDungeonHandler_Q102 : GameEventHandler {

  /// <summary>
  /// Stays false until a RevealEvent uncovers a cell holding an IsBoss enemy; it is never set back.
  /// </summary>
  private bool bossRevealed;
  /// <summary>
  /// Druids still waiting for their transform event. A druid leaves the list the first time that
  /// event arrives for it.
  /// </summary>
  private List<EnemyBase> fightList;
  
  public TripleDungeonHandler_Q102()
    : base(20) {
    typeList.Add(typeof(TripleDungeonInitEvent_Q101));
    typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(BloodSpawnEvent));
    typeList.Add(typeof(InventoryAddItemEvent));

    fightList = new List<EnemyBase>();
    bossRevealed = false;
  }
  /// <summary>
  /// Any item whose exact type is RationItem is queued for removal right after it is added, so the
  /// player keeps no rations.
  /// </summary>
  public virtual void ProcessGameEvent(InventoryAddItemEvent _event) {
    //This quest is only about making enough food. No regular provisions benefits must apply (charges, behavior, ...)
    if (_event.item.GetType() == typeof(RationItem)) {
      EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
    }
  }
  /// <summary>
  /// Once the boss is revealed, turns each blood pickup on a non-wall cell into a BarbPlant spawn
  /// at that cell. Two blood pickups on one cell queue two spawns there.
  /// </summary>
  public virtual void ProcessGameEvent(BloodSpawnEvent _event) {
    int gridX = _event.gridX;
    int gridY = _event.gridY;

    if (bossRevealed) {
      List<PickupBase> removeList = new List<PickupBase>();
      foreach (PickupBase pickup in _event.parentLevel.GetPickupList(gridX, gridY)) {
        if (pickup is BloodPickup && !_event.parentLevel.IsWall(gridX, gridY)) {
          pickup.Kill();
          removeList.Add(pickup);
          EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 11, _event.parentLevel, new GridPos(gridX, gridY)));
        }
      }
      // Removal happens in a second pass, so the pickup list is not changed while it is being
      // enumerated.
      while (removeList.Count > 0) {
        _event.parentLevel.RemovePickup(gridX, gridY, removeList[0]);
        removeList.RemoveAt(0);
      }
    }
  }
  /// <summary>
  /// The first reveal of a boss cell sets the flag and converts all blood already on the grid the
  /// same way BloodSpawnEvent does for new blood.
  /// </summary>
  public virtual void ProcessGameEvent(RevealEvent _event) {
    if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos) && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).IsBoss) {
      bossRevealed = true;
      //Remove all blood spots
      for (int x = 0; x < _event.grid.xBlocks; x++) {
        for (int y = 0; y < _event.grid.yBlocks; y++) {
          List<PickupBase> removeList = new List<PickupBase>();
          foreach (PickupBase pickup in _event.grid.GetPickupList(x, y)) {
            if (pickup is BloodPickup && !_event.grid.IsWall(x, y)) {
              pickup.Kill();
              removeList.Add(pickup);
              EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 11, _event.grid, new GridPos(x, y)));
            }
          }
          while (removeList.Count > 0) {
            _event.grid.RemovePickup(x, y, removeList[0]);
            removeList.RemoveAt(0);
          }
        }
      }
    }
  }
  /// <summary>
  /// Sets the quest's enemies and removes signposts from the root grid.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        if (grid.IsEnemy(x, y)) {
          if (grid.GetEnemy(x, y).GetType() == typeof(Druid)) {
            fightList.Add(grid.GetEnemy(x, y));
            // The PacifistEffect is built with a TripleDungeonTransformEvent_Q101 that holds this
            // druid. When that event reaches the transform overload below, _event.enemy is the
            // druid.
            grid.GetEnemy(x, y).Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(grid.GetEnemy(x, y).Effects, new TripleDungeonTransformEvent_Q101(grid.GetEnemy(x, y))));
          } else if (grid.GetEnemy(x, y).GetType() == typeof(BridgeTroll)) {
            // Bridge trolls are quietly removed and a BridgeTrollTriple is queued at the same
            // cell.
            EventManager.AddEvent(new EnemyQuietRemoveEvent(grid.GetEnemy(x, y)));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTrollTriple), 5, grid.GetEnemy(x, y).ParentLevel, new GridPos(x, y)));
          }
        }
        // Signposts are matched by exact type and removed after enumeration, then killed.
        List<PickupBase> removeList = new List<PickupBase>();
        foreach (PickupBase pickup in grid.GetPickupList(x, y)) {
          if (pickup.GetType() == typeof(SignpostInteraction)) {
            removeList.Add(pickup);
          }
        }
        foreach (PickupBase pickup in removeList) {
          grid.RemovePickup(x, y, pickup);
          pickup.Kill();
        }
      }
    }

    GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest102");
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest102"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
  }

  /// <summary>
  /// The first transform event for a tracked druid grants experience equal to the druid's Level,
  /// quietly removes the enemy at its cell and plays a level-up animation there. Any later event
  /// for it, or for an untracked enemy, only shows the alternate speech.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.CurrentGrid;
    if (fightList.Contains(_event.enemy)) {
      fightList.Remove(_event.enemy);
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest102_2"), _event.enemy.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_event.enemy.GridPosX + 0.5f + grid.transform.position.x, _event.enemy.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, _event.enemy.Level));
      EventManager.AddEvent(new EnemyQuietRemoveEvent(grid.GetEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY)));
      EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.01f));
    } else {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest102_3"), _event.enemy.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_event.enemy.GridPosX + 0.5f + grid.transform.position.x, _event.enemy.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }
  }

  /// <summary>
  /// Shows the closing speech when the exact Q102 boss type dies.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q102)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest102_4"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }
  }
}
public class TripleDungeonHandler_Q103 : GameEventHandler {
  private bool bossRevealed;
  private List<EnemyBase> fightList;
  /// <summary>
  /// One-shot flags for the four health thresholds of the Q103 boss; nothing resets them.
  /// </summary>
  private bool punishBin;
  private bool punishJJ;
  private bool punishEM;
  private bool punishGG;

  public TripleDungeonHandler_Q103()
    : base(20) {
    typeList.Add(typeof(TripleDungeonInitEvent_Q101));
    typeList.Add(typeof(TripleDungeonSmiteEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(InventoryAddItemEvent));
    typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    typeList.Add(typeof(PlayerDealSpellDamageEvent));
    typeList.Add(typeof(EnemyKnockBackEvent));
    
    fightList = new List<EnemyBase>();
    bossRevealed = false;
  }
  /// <summary>
  /// Health is zeroed first so the following AddHealth(1, false) starts from zero, not from the
  /// player's current health.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonSmiteEvent _event) {
    GameManager.player.Health = 0;
    GameManager.player.AddHealth(1, false);
  }
  /// <summary>
  /// Checks four thresholds one after another against the boss's current health, each guarded by
  /// its own flag. One big hit can fire several in one call. A drop from 1500 to 400 fires the
  /// 2000, 1000 and 500 steps, but not the 250 step.
  /// </summary>
  void BossReact(EnemyBase _boss) {
    GridLevel grid = _boss.ParentLevel;
    if (_boss.Health < 2000 && !punishBin) {
      punishBin = true;
      //Take away the player's base resistances
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest103_2"), _boss.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_boss.GridPosX + 0.5f + grid.transform.position.x, _boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      // New instances built with 50 and the player's MaxResistance are passed to
      // RemoveEffectInstance. Which existing effect is removed depends on how that method matches
      // the instance.
      PhysicalResistEffect tempEff = new PhysicalResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
      GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), tempEff);
      MagicResistEffect tempEff2 = new MagicResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
      GameManager.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), tempEff2);
      EventManager.AddEvent(new AudioPietyLossEvent(0f, false));
    }
    if (_boss.Health < 1000 && !punishJJ) {
      punishJJ = true;
      //Give debuffs already present in the game
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest103_3"), _boss.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_boss.GridPosX + 0.5f + grid.transform.position.x, _boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
      EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
      // Three separate curse attempts are queued.
      EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
      EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
      EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
      // Uses AddEventAtEndOfQueue instead of AddEvent for the smite, which resets the player's
      // health through the handler above.
      EventManager.AddEventAtEndOfQueue(new TripleDungeonSmiteEvent(_boss));
      // Queues five weaken and five corrosion events, alternating.
      for (int i = 0; i < 5; i++) {
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player)); 
        EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player,null));
      }
      EventManager.AddEvent(new AudioPietyLossEvent(0f, false));
      EventManager.AddEvent(new MusicSlideVolumeEvent(-1, 0.0f, 2.0f));
      EventManager.AddEvent(new MusicSlideVolumeEvent(1, 1f, 2.0f));
    }
    if (_boss.Health < 500 && !punishEM) {
      punishEM = true;
      //Petrify all enemies and give corrosion effect
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest103_4"), _boss.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_boss.GridPosX + 0.5f + grid.transform.position.x, _boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      // Ten more corrosion events for the player.
      for (int i = 0; i < 10; i++) {
        EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
      }
      // Petrifies every non-boss enemy on the boss's grid; the boss is left untouched.
      for (int x = 0; x < grid.xBlocks; x++) {
        for (int y = 0; y < grid.yBlocks; y++) {
          if (grid.IsEnemy(x, y) && !grid.GetEnemy(x, y).IsBoss) {
            EventManager.AddEvent(new EnemyPetrifyEvent(GameManager.player, grid.GetEnemy(x, y)));
          }
        }
      }
      EventManager.AddEvent(new AudioPietyLossEvent(0f, false));
      EventManager.AddEvent(new MusicSlideVolumeEvent(-1, 0.0f, 2.0f));
      EventManager.AddEvent(new MusicSlideVolumeEvent(2, 1f, 2.0f));
    }
    if (_boss.Health < 250 && !punishGG) {
      punishGG = true;
      //Delete the inventory
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest103_5"), _boss.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(_boss.GridPosX + 0.5f + grid.transform.position.x, _boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      // Collects every item whose ItemType lacks the Quest bit, so quest items stay. Removals are
      // queued after the scan so the inventory is not changed while it is enumerated.
      List<InventoryItem> removeList = new List<InventoryItem>();
      foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems()) {
        if ((item.ItemType & InventoryItemType.Quest) == 0) {
          removeList.Add(item);
        }
      }
      foreach (InventoryItem item in removeList) {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, item));
      }
      // The tab panels refresh is queued after all the removals.
      EventManager.AddEvent(new UIRefreshTabPanelsEvent());
      EventManager.AddEvent(new AudioPietyLossEvent(0f, false));
    }
  }
  /// <summary>
  /// When the second-form Q103 boss spawns, starts a theme with one intro track and three loop
  /// tracks.
  /// </summary>
  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(TripleQuestBoss_Q103_2)) {
      List<string> introTracks = new List<string> { "GaanTeletIntro1" };
      List<string> loopTracks = new List<string> { "GaanTeletLoop1", "GaanTeletLoop2", "GaanTeletLoop" };
      EventManager.AddEvent(new MusicIntroLoopThemeEvent(introTracks, loopTracks, 5));
    }
  }
  /// <summary>
  /// Melee damage, spell damage and knockback on the exact second-form boss type all go through
  /// BossReact, so any of them can cross a threshold.
  /// </summary>
  public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q103_2)) {
      BossReact(_event.enemy);
    }
  }
  public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event) {
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q103_2)) { 
      BossReact(_event.enemy);
    }
  }
  public virtual void ProcessGameEvent(EnemyKnockBackEvent _event) {
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q103_2)) {
      BossReact(_event.enemy);
    }
  }
  /// <summary>
  /// Sets the player name and queues the removal of whatever GetItemByType returns for
  /// FireballGlyph.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event) {
    GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest103");
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(FireballGlyph))));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest103"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q103_2)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest103_6"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }
  }
}

public class TripleDungeonHandler_Q201 : GameEventHandler {
  /// <summary>
  /// The exact TripleQuestBoss_Q201 found at init. It is cleared when that boss dies, so later
  /// kills no longer corrode it.
  /// </summary>
  private EnemyBase boss;

  public TripleDungeonHandler_Q201()
    : base(20) {
    typeList.Add(typeof(TripleDungeonInitEvent_Q101));
    typeList.Add(typeof(EnemyDeathEvent));
  }
  /// <summary>
  /// Gives every root-grid enemy CorrosiveEffect and gives each non-boss, experience-giving enemy a
  /// random drop.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        if (grid.IsEnemy(x, y)) {
          EnemyBase enemy = grid.GetEnemy(x,y);
          // The effect is added only when it is missing, so enemies that already have it don't get
          // it twice.
          if (!enemy.Effects.CheckEffect(typeof(CorrosiveEffect))) {
            enemy.Effects.AddEffect(typeof(CorrosiveEffect));
          }
          if (enemy.GetType() == typeof(TripleQuestBoss_Q201)) {
            boss = enemy;
          }
          // The random float is floored to choose one of four drops. For example, a roll of 2.7
          // floors to 2 and gives WallCrunchItem. Bosses and enemies with NoExperienceEffect keep
          // their existing DropItem.
          if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) == false && !enemy.IsBoss) {
              switch (UnityEngine.Mathf.FloorToInt(UnityEngine.Random.Range(0f, 4f))) {
                  case 0:
                      enemy.DropItem = new ThiefCharmItem();
                      break;
                  case 1:
                      enemy.DropItem = new BerserkerJuiceItem();
                      break;
                  case 2:
                      enemy.DropItem = new WallCrunchItem();
                      break;
                  case 3:
                      enemy.DropItem = new WispGemItem();
                      break;
              }
          }
        }
      }
    }

    GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest201");
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest201"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
  }
  /// <summary>
  /// Every death on the root grid of a non-boss enemy without NoExperienceEffect adds
  /// CorrodedEffect to the living boss. This is the same filter used for the drops.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (_event.enemy.ParentLevel == GameManager.gridManager.RootDungeon.MyGrid) {
      if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) == false && !_event.enemy.IsBoss && boss != null) {
        boss.Effects.AddEffect(typeof(CorrodedEffect));
      }
    }
    // The boss-death check comes after the corrode step, and boss is cleared here.
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q201)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest201_2"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
      boss = null;
    }
  }
}
public class TripleDungeonHandler_Q202 : GameEventHandler {
  private EnemyBase boss;
  /// <summary>
  /// Counts SpiderTotemTriple deaths. The first death strips curse strikes, the second poison
  /// strikes and the third mana-burn strikes from root-grid enemies; a fourth or later death strips
  /// nothing.
  /// </summary>
  private int totemCount;

  public TripleDungeonHandler_Q202()
    : base(20) {
    typeList.Add(typeof(TripleDungeonInitEvent_Q101));
    typeList.Add(typeof(EnemyDeathEvent));
  }
  /// <summary>
  /// Gives every enemy on the root grid all three strike effects, the boss and totems included, and
  /// locates the boss and the totems.
  /// </summary>
  public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event) {
    GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
    
    for (int x = 0; x < grid.xBlocks; x++) {
      for (int y = 0; y < grid.yBlocks; y++) {
        if (grid.IsEnemy(x, y)) {
          // Each strike effect is added only if missing, so enemies keep a single instance.
          if (!grid.GetEnemy(x, y).Effects.CheckEffect(typeof(CurseStrikeEffect))) {
            grid.GetEnemy(x, y).Effects.AddEffect(typeof(CurseStrikeEffect));
          }
          if (!grid.GetEnemy(x, y).Effects.CheckEffect(typeof(PoisonStrikeEffect))) {
            grid.GetEnemy(x, y).Effects.AddEffect(typeof(PoisonStrikeEffect));
          }
          if (!grid.GetEnemy(x, y).Effects.CheckEffect(typeof(ManaBurnStrikeEffect))) {
            grid.GetEnemy(x, y).Effects.AddEffect(typeof(ManaBurnStrikeEffect));
          }
          if (grid.GetEnemy(x, y).GetType() == typeof(TripleQuestBoss_Q202)) {
            boss = grid.GetEnemy(x, y);
          }
          if (grid.GetEnemy(x,y).GetType() == typeof(SpiderTotemTriple)) {
            // Each totem's cell is partially revealed, so the player can find it.
            grid.PartiallyRevealGrid(x, y);
          }
        }
      }
    }

    GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest202");
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest202"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);

    //Remove Revenant Dungeon Handler
    EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RevenantDungeonHandler)));
  }
  /// <summary>
  /// Each totem death hits the boss for 1000 and strips one strike effect type from the enemies
  /// present right now. Enemies spawned later are not affected.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (_event.enemy.GetType() == typeof(SpiderTotemTriple)) {
      GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

      // Needs the boss set at init. For example, on the third totem death the count becomes 3,
      // only ManaBurnStrikeEffect is removed, and the boss has taken 3000 damage from totems in
      // total.
      boss.TakeDamage(1000);
      totemCount++;
      for (int x = 0; x < grid.xBlocks; x++) {
        for (int y = 0; y < grid.yBlocks; y++) {
          if (grid.IsEnemy(x, y)) {
            if (totemCount == 1 && grid.GetEnemy(x, y).Effects.CheckEffect(typeof(CurseStrikeEffect))) {
              grid.GetEnemy(x, y).Effects.RemoveEffect(typeof(CurseStrikeEffect));
            }
            if (totemCount == 2 && grid.GetEnemy(x, y).Effects.CheckEffect(typeof(PoisonStrikeEffect))) {
              grid.GetEnemy(x, y).Effects.RemoveEffect(typeof(PoisonStrikeEffect));
            }
            if (totemCount == 3 && grid.GetEnemy(x, y).Effects.CheckEffect(typeof(ManaBurnStrikeEffect))) {
              grid.GetEnemy(x, y).Effects.RemoveEffect(typeof(ManaBurnStrikeEffect));
            }
          }
        }
      }

      // If the boss cell is revealed, the boss speaks with its portrait at its cell. Otherwise a
      // portrait-less game_event bubble appears at that same spot. A general message follows in
      // both cases.
      if (grid.IsRevealed(boss.GridPosX, boss.GridPosY)) {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest202_5"), boss.GetPortrait(2, 2), ImageAlign.left, new UnityEngine.Vector2(boss.GridPosX + 0.5f + grid.transform.position.x, boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      } else {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest202_4"), null, ImageAlign.left, new UnityEngine.Vector2(boss.GridPosX + 0.5f + grid.transform.position.x, boss.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      }
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest202_2"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }
    // The closing speech is shown only when the exact Q202 boss type dies.
    if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q202)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest202_3"), null, ImageAlign.left, new UnityEngine.Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);

    }
  }
}
