/*
 * Runs the Namtar boss sequence from enemy deaths, enemy spawns and stair use. NamtarBoss1's death
 * spawns NamtarBoss2 in its place, and NamtarBoss2 to NamtarBoss5 drop a NamtarBodyItem;
 * NamtarBoss3 to NamtarBoss5 also lower player stats. Spawns of NamtarBoss3 to NamtarBoss5, and of
 * NamtarBoss6 outside the main dungeon, record their level in bossGrids. Stairs into a recorded
 * level bounce the player back unless a body is held. The first attempt with a body still bounces
 * with a warning, and each later attempt spends a body.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class NamtarDungeonHandler : GameEventHandler
{
  /// <summary>
  /// This is set on the first attempt to take stairs into a boss level while holding a
  /// NamtarBodyItem. From then on, such stairs are no longer bounced.
  /// </summary>
  private bool warned;
  /// <summary>
  /// Makes the NamtarIntro_2/NamtarLoop_2 theme event fire at most once per handler instance.
  /// </summary>
  private bool stairMusicPlayed;

  /// <summary>
  /// Holds levels recorded from boss spawns. List.Add does not skip duplicates, and Contains still
  /// works with them.
  /// </summary>
  private List<GridLevel> bossGrids;

  /// <summary>
  /// Subscribes to the three event types that the three ProcessGameEvent overloads below take.
  /// </summary>
  public NamtarDungeonHandler()
    : base(5)
  {
    this.typeList.Add(typeof(EnemyDeathEvent));
    this.typeList.Add(typeof(DungeonStairsEvent));
    this.typeList.Add(typeof(EnemySpawnEvent));
    bossGrids = new List<GridLevel>();

    warned = false;
    stairMusicPlayed = false;
  }

  /// <summary>
  /// Matching uses the exact runtime type, so subclasses of these bosses do not match.
  /// </summary>
  public virtual void ProcessGameEvent(EnemyDeathEvent _event)
  {
    if (_event.enemy.GetType() == typeof(NamtarBoss1))
    {
      // Queues NamtarBoss2 on the same level and cell with argument 10, plus a level-up animation
      // at that cell.
      EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss2), 10, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));
      EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.01f));

      // The bubble position is the cell plus 0.5, offset by the current grid's world position. For
      // example, cell (4,7) with the grid at (10,0) gives (14.5,7.5). This bubble is created
      // before the NamtarBoss2 speech bubble.
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2_pt2"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      // Type.ToString gives the full type name, which is what the codex entry event receives.
      EventManager.AddEvent(new CodexAddBossEntryEvent(typeof(NamtarBoss2).ToString()));
    }

    if (_event.enemy.GetType() == typeof(NamtarBoss2))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2_pt3"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      // The NamtarBodyItem is dropped on the cell where the boss died.
      EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));
    }

    if (_event.enemy.GetType() == typeof(NamtarBoss3))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under01"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));

      // NamtarBoss3, NamtarBoss4 and NamtarBoss5 each cost the player 10 health max, 2 mana max
      // and 5 base damage. Only mana max is floored, at 1.
      GameManager.player.HealthMax -= 10;

      GameManager.player.SetMiniHealthBar();

      GameManager.player.ManaMax -= 2;

      // The floor comes before the clamp. With ManaMax 2 and Mana 2, the drop gives 0, the floor
      // raises it to 1, and Mana is then cut to 1.
      if (GameManager.player.ManaMax < 1)
      {
        GameManager.player.ManaMax = 1;
      }

      if (GameManager.player.Mana > GameManager.player.ManaMax)
      {
        GameManager.player.Mana = GameManager.player.ManaMax;
      }

      GameManager.player.BaseDamage -= 5;
    }

    if (_event.enemy.GetType() == typeof(NamtarBoss4))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under02"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));

      GameManager.player.HealthMax -= 10;

      GameManager.player.SetMiniHealthBar();

      GameManager.player.ManaMax -= 2;

      if (GameManager.player.ManaMax < 1)
      {
        GameManager.player.ManaMax = 1;
      }

      if (GameManager.player.Mana > GameManager.player.ManaMax)
      {
        GameManager.player.Mana = GameManager.player.ManaMax;
      }

      GameManager.player.BaseDamage -= 5;
      // NamtarBoss4 also strips the player's physical and magic resist effects.
      GameManager.player.Effects.RemoveEffect(typeof(PhysicalResistEffect));
      GameManager.player.Effects.RemoveEffect(typeof(MagicResistEffect));
    }

    if (_event.enemy.GetType() == typeof(NamtarBoss5))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under03"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));

      GameManager.player.HealthMax -= 10;

      GameManager.player.SetMiniHealthBar();

      GameManager.player.ManaMax -= 2;

      if (GameManager.player.ManaMax < 1)
      {
        GameManager.player.ManaMax = 1;
      }

      if (GameManager.player.Mana > GameManager.player.ManaMax)
      {
        GameManager.player.Mana = GameManager.player.ManaMax;
      }

      GameManager.player.BaseDamage -= 5;

      // NamtarBoss5 also queues ten corrosion and ten weaken events against the player,
      // alternating.
      for (int i = 0; i < 10; ++i)
      {
        EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
      }
    }

    // NamtarBoss6's death only shows a sign bubble, and this handler spawns nothing for it.
    if (_event.enemy.GetType() == typeof(NamtarBoss6))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under04"), null, ImageAlign.left,
        new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
  }

  public virtual void ProcessGameEvent(EnemySpawnEvent _event)
  {
    if (_event.enemyType == typeof(NamtarBoss6))
    {
      if (_event.parentLevel.IsMainDungeon)
      {
        // A NamtarBoss6 spawned in the main dungeon is looked up at its spawn cell and queued for
        // quiet removal instead of being recorded.
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
      }
      else
      {
        bossGrids.Add(_event.parentLevel);
      }
    }

    if (_event.enemyType == typeof(NamtarBoss3) || _event.enemyType == typeof(NamtarBoss4) || _event.enemyType == typeof(NamtarBoss5))
    {
      bossGrids.Add(_event.parentLevel);
    }
  }

  /// <summary>
  /// There are two exclusive cases, split on whether the player holds a NamtarBodyItem. The first
  /// case does not touch the inventory, so at most one case runs.
  /// </summary>
  public virtual void ProcessGameEvent(DungeonStairsEvent _event)
  {
    if (bossGrids.Contains(_event.stairs.destination) == true && GameManager.player.Inventory.HasItemType(typeof(NamtarBodyItem)) == false)
    {
      // The bounce makes the stairs' own level current again and retargets every pending MoveEvent
      // to the stairs' cell.
      GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);

      List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));

      foreach (GameEvent eventItem in moveEvents)
      {
        MoveEvent moveEvent = ((MoveEvent)eventItem);

        moveEvent.xGridPos = _event.stairs.gridX;
        moveEvent.yGridPos = _event.stairs.gridY;
      }

      // The refusal text differs between the main dungeon and other levels.
      if (_event.stairs.ParentLevel.IsMainDungeon)
      {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Forbidden01"), null, ImageAlign.left,
                  new Vector2(_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                _event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      }
      else
      {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Forbidden02"), null, ImageAlign.left,
                  new Vector2(_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                _event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      }
    }

    if (bossGrids.Contains(_event.stairs.destination) == true && GameManager.player.Inventory.HasItemType(typeof(NamtarBodyItem)) == true)
    {
      // The first attempt with a body only warns and bounces, in the same way as the refusal
      // above.
      if (warned == false)
      {
        warned = true;

        GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);

        List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));

        foreach (GameEvent eventItem in moveEvents)
        {
          MoveEvent moveEvent = ((MoveEvent)eventItem);

          moveEvent.xGridPos = _event.stairs.gridX;
          moveEvent.yGridPos = _event.stairs.gridY;
        }

        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Warning"), null, ImageAlign.left,
                  new Vector2(_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                _event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      }
      else
      {
        // Later attempts expect at least one pickup on the destination cell. The first pickup
        // there is killed and removed from the level, and one NamtarBodyItem leaves the inventory,
        // so each descent costs a body.
        PickupBase pickup = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y)[0];

        pickup.Kill();

        _event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, pickup);

        GameManager.player.Inventory.RemoveItem(GameManager.player.Inventory.GetItemByType(typeof(NamtarBodyItem)));

        // The music switches on the first descent that spends a body, with 2.0 as the theme
        // event's last argument.
        if (stairMusicPlayed == false)
        {
          stairMusicPlayed = true;
          EventManager.AddEvent(new MusicIntroLoopThemeEvent("NamtarIntro_2", "NamtarLoop_2", 2.0f));
        }
      }
    }
  }
}
