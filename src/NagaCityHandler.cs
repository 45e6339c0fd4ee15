/*
 * Runs the naga city arena as a chain of events. A gatekeeper offers travel to the arena grid, a
 * quest trigger marks that grid, and every third boss kill queues the next round until the naga
 * prince appears in round four. bossGrid ties travel, stairs and spawn handling together, bossList
 * shrinks as bosses are drafted, and killCount drives the rounds. Hits on the prince make it turn
 * cowardly once it is below half health. Arena altars can be bought for gold, and the prince's
 * death turns monster heads into gold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NagaCityHandler : GameEventHandler
{
    /// <summary>
    /// The arena level, taken from QuestTriggerSpawnEvent; it is null until then.
    /// </summary>
    GridLevel bossGrid;

    /// <summary>
    /// Boss types still available to draft; DraftBoss removes each pick.
    /// </summary>
    List<Type> bossList;

    /// <summary>
    /// Deaths of IsBoss enemies seen so far; the values 3, 6 and 9 start rounds two to four.
    /// </summary>
    int killCount;
    /// <summary>
    /// Makes BossReact fire only once.
    /// </summary>
    bool bossHit;
    /// <summary>
    /// Set after the first NagaPrinceBoss02 spawn has been quietly removed.
    /// </summary>
    bool bossRemoved;

    /// <summary>
    /// Set on travel, which switches the gatekeeper from offering travel to a plain message.
    /// </summary>
    bool hasSpoken;

    /// <summary>
    /// Priority 5 is passed to the base handler. typeList has one entry per ProcessGameEvent
    /// overload below.
    /// </summary>
    public NagaCityHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonStairsSpawnEvent));
        typeList.Add(typeof(NagaCitySpeakEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(NagaCityTravelEvent));
        typeList.Add(typeof(ArenaGodEvent));
        typeList.Add(typeof(ArenaGodSpawnEvent));
        typeList.Add(typeof(ArenaStartEvent01));
        typeList.Add(typeof(ArenaStartEvent02));
        typeList.Add(typeof(ArenaStartEvent03));
        typeList.Add(typeof(ArenaStartEvent04));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(QuestTriggerSpawnEvent));
        typeList.Add(typeof(RevealEvent));

        // Nine boss types, one for each draft across the three opening rounds of three drafts.
        bossList = new List<Type>();
        bossList.Add(typeof(MeatManBoss));
        bossList.Add(typeof(SerpentBoss));
        bossList.Add(typeof(GooBlobBoss));
        bossList.Add(typeof(GolemBoss));
        bossList.Add(typeof(ZombieBoss));
        bossList.Add(typeof(WraithBoss));
        bossList.Add(typeof(GoblinBoss));
        bossList.Add(typeof(WarlockBoss));
        bossList.Add(typeof(BanditBoss));
    }

    /// <summary>
    /// bossHit limits this to a single reaction. The threshold uses integer halving: with HealthMax
    /// 101 it is 50, so the reaction starts at Health 49. The prince becomes cowardly, loses its
    /// mana-burn and poison strikes, and speaks in a bubble placed at its cell centre in world
    /// space.
    /// </summary>
    public virtual void BossReact(EnemyBase _boss)
    {
        if (!bossHit && _boss.Health < _boss.HealthMax / 2)
        {
            _boss.Effects.AddEffect(typeof(CowardlyEffect));
            _boss.Effects.RemoveEffect(typeof(ManaBurnStrikeEffect));
            _boss.Effects.RemoveEffect(typeof(PoisonStrikeEffect));

            string _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part07");

            Vector2 position = new Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel _panel = SpeechBubblePanel.CreateNew(_message, _boss.GetPortrait(2.0f, 2.0f), ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);

            bossHit = true;
        }
    }

    /// <summary>
    /// Knockback, melee and spell damage reach BossReact only for an exact NagaPrinceBoss02 type.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }

    /// <summary>
    /// Picks a random remaining type (Unity's integer Random.Range excludes the upper bound),
    /// queues its spawn at level 10 at (x, y), and removes it so it can't be drafted again.
    /// </summary>
    public virtual void DraftBoss(int x, int y)
    {
        int index = UnityEngine.Random.Range(0, bossList.Count);

        EventManager.AddEvent(new EnemySpawnEvent(bossList[index], 10, GameManager.gridManager.CurrentGrid, new GridPos(x, y), null));

        bossList.RemoveAt(index);
    }

    /// <summary>
    /// Returns one of nine ordinary enemy types at random; unlike DraftBoss, picks may repeat.
    /// </summary>
    private Type PickEnemy()
    {
        List<Type> enemies = new List<Type>();

        enemies.Add(typeof(Zombie));
        enemies.Add(typeof(Warlock));
        enemies.Add(typeof(Serpent));
        enemies.Add(typeof(MeatMan));
        enemies.Add(typeof(Bandit));
        enemies.Add(typeof(Wraith));
        enemies.Add(typeof(Goblin));
        enemies.Add(typeof(DragonSpawn));
        enemies.Add(typeof(Gorgon));

        return enemies[UnityEngine.Random.Range(0, enemies.Count)];
    }

    /// <summary>
    /// Reading an arena altar opens a popup with a No button. A Yes button that raises
    /// ArenaGodSpawnEvent for this item is added only when the player has at least 20 gold.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaGodEvent _event)
    {
        List<ButtonBase> buttons = new List<ButtonBase>();

        string _message = string.Empty;

        _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_AltarRead");

        SpriteBase _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16402, 1.0f, 1.0f);

        Vector2 position = new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        PaperTextButton _reject = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
        buttons.Add(_reject);

        if (GameManager.player.Gold >= 20)
        {
            PaperTextButton _accept = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            _accept.AddEvent(MouseEventType.mouseRelease, typeof(ArenaGodSpawnEvent), new object[] { _event.item });
            buttons.Add(_accept);
        }

        SpeechBubblePanel _panel = SpeechBubblePanel.CreateNew(_message, buttons, _sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(_panel));
    }

    /// <summary>
    /// Buying an altar queues the 20 gold payment, kills the item and takes it off its cell, then
    /// spawns an altar in its place.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaGodSpawnEvent _event)
    {
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 20));

        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);

        GodBase _god = null;

        // The god depends on the item's cell: column 3 or 5 and rows 9 to 12, eight in all. Any
        // other cell leaves _god null, and the altar event is queued with it anyway.
        if (_event.item.gridX == 3 && _event.item.gridY == 12) { _god = new GodGlowingGuardian(); }
        if (_event.item.gridX == 5 && _event.item.gridY == 12) { _god = new GodDracul(); }
        if (_event.item.gridX == 3 && _event.item.gridY == 11) { _god = new GodTikkiTooki(); }
        if (_event.item.gridX == 5 && _event.item.gridY == 11) { _god = new GodEarthmother(); }
        if (_event.item.gridX == 3 && _event.item.gridY == 10) { _god = new GodTaurog(); }
        if (_event.item.gridX == 5 && _event.item.gridY == 10) { _god = new GodBinlor(); }
        if (_event.item.gridX == 3 && _event.item.gridY == 9) { _god = new GodMysteraAnnur(); }
        if (_event.item.gridX == 5 && _event.item.gridY == 9) { _god = new GodJehoraJeheyu(); }

        EventManager.AddEvent(new AltarSpawnEvent(_event.item.ParentLevel, new GridPos(_event.item.gridX, _event.item.gridY), _god));
        EventManager.AddEvent(new MoveEvent(_event.item.gridX, _event.item.gridY));
    }

    public virtual void ProcessGameEvent(ArenaStartEvent01 _event)
    {
        // Round one: the trigger pickup is taken off its cell before the round begins.
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);

        string _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part01");

        Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(_message, null, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        // Three drafted bosses go in row 6. Four ordinary enemies go at the corners (1,6), (7,6),
        // (7,2) and (1,2), at levels 1, 3, 5 and 7.
        DraftBoss(3, 6);
        DraftBoss(4, 6);
        DraftBoss(5, 6);
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));

        EventManager.AddEvent(new MusicSlideVolumeEvent(-1, 1.0f, 2.0f, 0.0f));
    }

    /// <summary>
    /// Rounds two and three follow one pattern: send the player back to (4,14), re-conceal the
    /// inner arena, draft three bosses in row 5 and then row 4, and add four new corner enemies.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaStartEvent02 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));

        // Scans x and y in 1..7 and partially conceals each cell whose RevealLevel is 2.
        for (int x = 1; x < 8; x++)
        {
            for (int y = 1; y < 8; y++)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[x, y].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(x, y);
                }
            }
        }

        DraftBoss(3, 5);
        DraftBoss(4, 5);
        DraftBoss(5, 5);
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));
    }

    public virtual void ProcessGameEvent(ArenaStartEvent03 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));

        for (int x = 1; x < 8; x++)
        {
            for (int y = 1; y < 8; y++)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[x, y].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(x, y);
                }
            }
        }

        DraftBoss(3, 4);
        DraftBoss(4, 4);
        DraftBoss(5, 4);
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));
    }

    /// <summary>
    /// Round four, queued after the ninth boss kill, spawns only NagaPrinceBoss02 at level 10 at
    /// (4,3).
    /// </summary>
    public virtual void ProcessGameEvent(ArenaStartEvent04 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));

        for (int x = 1; x < 8; x++)
        {
            for (int y = 1; y < 8; y++)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[x, y].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(x, y);
                }
            }
        }

        EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPrinceBoss02), 10, GameManager.gridManager.CurrentGrid, new GridPos(4, 3), null));
    }

    /// <summary>
    /// A revealed EnemyBoss other than the prince gets HasSpoken set. The as cast gives null for
    /// enemies that are not bosses, and those are skipped.
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            EnemyBoss enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) as EnemyBoss;

            if (enemy != null)
            {
                if (enemy.GetType() != typeof(NagaPrinceBoss02))
                {
                    enemy.HasSpoken = true;
                }
            }
        }
    }

    /// <summary>
    /// When stairs leading to the arena grid are created, a level 10 NagaInfiltratorPacifist spawns
    /// on the stairs' cell in their own level.
    /// </summary>
    public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        if (_event.destinationGrid == bossGrid)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaInfiltratorPacifist), 10, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
        }
    }

    /// <summary>
    /// Accepting the gatekeeper's offer leads here. It needs bossGrid to be already set, since it
    /// switches the current grid to it and moves the player to (4,14).
    /// </summary>
    public virtual void ProcessGameEvent(NagaCityTravelEvent _event)
    {
        hasSpoken = true;

        GameManager.gridManager.SetCurrentGrid(bossGrid);
        EventManager.AddEvent(new MoveEvent(4, 14));

        DungeonStairsInteraction _interaction = null;
        // A stairs interaction at the arrival cell is killed and removed; if there are several,
        // only the last one found is removed.
        List<PickupBase> pickups = GameManager.gridManager.CurrentGrid.GetPickupList(4, 14);
        foreach (PickupBase _pickup in pickups)
        {
            if (_pickup is DungeonStairsInteraction)
            {
                _interaction = (DungeonStairsInteraction)_pickup;
            }
        }

        if (_interaction != null)
        {
            _interaction.Kill();
            GameManager.gridManager.CurrentGrid.RemovePickup(4, 14, _interaction);
        }

        EventManager.AddEvent(new MusicIntroLoopThemeEvent("NagaIntro_2", "NagaLoop_2", 2.0f, 0.25f));
    }

    /// <summary>
    /// Counts IsBoss deaths. Each round event is queued at the end of the queue, so it starts after
    /// the events already waiting.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.IsBoss)
        {
            killCount++;

            if (killCount == 3)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent02());
            }

            if (killCount == 6)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent03());
            }

            if (killCount == 9)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent04());
            }
        }

        // The prince's death shows a closing bubble at its cell.
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            string _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part08");

            Vector2 position = new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel.CreateNew(_message, null, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);

            // Walks every cell of the prince's level. Pickups whose exact type is
            // MonsterHeadInteraction are collected first, then removed, killed and replaced by a
            // 25 gold spawn each, so two heads on one cell give two spawns. Collecting first keeps
            // removal out of the enumeration.
            for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++)
            {
                for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++)
                {
                    List<PickupBase> _list = new List<PickupBase>();
                    foreach (PickupBase _pickup in _event.enemy.ParentLevel.GetPickupList(x, y))
                    {
                        if (_pickup.GetType() == typeof(MonsterHeadInteraction))
                        {
                            _list.Add(_pickup);
                        }
                    }

                    while (_list.Count > 0) {
                        _event.enemy.ParentLevel.RemovePickup(x, y, _list[0]);
                        _list[0].Kill();
                        _list.RemoveAt(0);
                        EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(x, y), 25));
                    }
                }
            }

            // Queued at the end, after the gold spawns above.
            EventManager.AddEventAtEndOfQueue(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
        }
    }

    /// <summary>
    /// The first NagaPrinceBoss02 spawn this handler sees quietly removes the enemy found at that
    /// spawn cell. Later prince spawns, such as round four's, are left alone. For other EnemyBoss
    /// subclasses the type is appended to EnemySpawnHandler's bossList.
    /// </summary>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(NagaPrinceBoss02))
        {
            if (!bossRemoved)
            {
                bossRemoved = true;

                EnemyBase oldEnemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
                EventManager.AddEvent(new EnemyQuietRemoveEvent(oldEnemy));
            }
        }
        else if (_event.enemyType.IsSubclassOf(typeof(EnemyBoss)))
        {
            ((EnemySpawnHandler)EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).bossList.Add(_event.enemyType);
        }
        
        // On the arena grid, each spawned enemy below level 10 gets BloodlessEffect. The corner
        // enemies at levels 1 to 7 get it; drafted bosses and the prince, spawned at level 10, do
        // not. The null check keeps this off until the arena grid is known.
        if (bossGrid != null && GameManager.gridManager.CurrentGrid == bossGrid)
        {
            EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);

            if (enemy != null && enemy.Level < 10)
            {
                enemy.Effects.AddEffect(typeof(BloodlessEffect));
            }
        }
    }

    /// <summary>
    /// The arena grid is the level where the ArenaStartEvent01 trigger spawns.
    /// </summary>
    public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
    {
        if (_event.questEventType == typeof(ArenaStartEvent01))
        {
            bossGrid = _event.parentLevel;
        }
    }

    /// <summary>
    /// Before travel the gatekeeper offers a choice, and its yes button raises NagaCityTravelEvent
    /// with the same actor. After travel it only shows the arena text at the fixed spot (3.5,
    /// 14.5).
    /// </summary>
    public virtual void ProcessGameEvent(NagaCitySpeakEvent _event)
    {
        if (hasSpoken)
        {
            string _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena");

            Vector2 position = new Vector2(3.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 14.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel.CreateNew(_message, _event.actor.GetPortrait(2.0f, 2.0f), ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
        else
        {
            List<ButtonBase> buttons = new List<ButtonBase>();

            PaperTextButton _reject = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_No"), 2, "fonts/DDCalli_18");
            buttons.Add(_reject);

            PaperTextButton _accept = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_Yes"), 2, "fonts/DDCalli_18");
            _accept.AddEvent(MouseEventType.mouseRelease, typeof(NagaCityTravelEvent), new object[] { _event.actor });
            buttons.Add(_accept);

            string _message = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityStairs");

            Vector2 position = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel.CreateNew(_message, buttons, _event.actor.GetPortrait(2.0f, 2.0f), ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }
}
