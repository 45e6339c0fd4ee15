/*
 * Turns game events into Binlor's piety changes and boons. The constructor adds the event types it
 * handles to typeList, and a ProcessGameEvent overload exists for each one. Wall removals normally
 * please Binlor, but nonPietyGainWallScore counts removals the handler itself set off, so the
 * matching WallRemoveEvents give no piety. Wall-blasting boons first count revealed walls and only
 * mark the boon used and charge its cost when there are enough; otherwise they show a message.
 * maxLevel stops level-up penalties once the player is at level 10.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BinlorHandler : BaseGodHandler
{
    /// <summary>
    /// Counts WallRemoveEvents still due that must not give piety. Each blasted or no-piety wall
    /// adds one, and each such WallRemoveEvent takes one back.
    /// </summary>
    int nonPietyGainWallScore;
    /// <summary>
    /// True when the player is already level 10 at construction or later reaches it.
    /// </summary>
    bool maxLevel;

    public BinlorHandler(GodBase _god) : base(_god)
    {
        nonPietyGainWallScore = 0;
        if (GameManager.player.Level == 10)
        {
            maxLevel = true;
        }
        typeList.Add(typeof(ToggleDivineWallRemoveEvent));
        typeList.Add(typeof(BinlorWallBlastEvent));
        typeList.Add(typeof(WallRemoveNoPietyEvent));
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(MightGlyphCastEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(BoonStoneSoupEvent));
        typeList.Add(typeof(BoonWallWipeEvent));
        typeList.Add(typeof(BoonStoneSkinEvent));
        typeList.Add(typeof(BoonStoneFormEvent));
        typeList.Add(typeof(BoonStoneFistEvent));
        typeList.Add(typeof(BoonStoneHeartEvent));
        typeList.Add(typeof(OnWorshipEvent));
    }

    /// <summary>
    /// Listed in typeList but deliberately does nothing here.
    /// </summary>
    public virtual void ProcessGameEvent(ToggleDivineWallRemoveEvent _event)
    {
    }

    /// <summary>
    /// Straight-line distance between two cells; for example, (0,0) to (3,4) gives 5.
    /// </summary>
    protected float CheckDistance (GridPos g1, GridPos g2)
    {
        return Mathf.Sqrt ((g1.x -g2.x) * (g1.x -g2.x) + (g1.y -g2.y) * (g1.y - g2.y));
    }

    /// <summary>
    /// Removes up to numWalls revealed walls nearest the player. It scans every cell and inserts
    /// each revealed wall into a list whose first numWalls entries stay in ascending distance.
    /// Farther walls land at index numWalls. Trace with numWalls 2 and walls met at distances 5, 1,
    /// 3: the list goes [5], then [1,5], then [1,3,5], so the walls at 1 and 3 are removed.
    /// </summary>
    public virtual void ProcessGameEvent(BinlorWallBlastEvent _event)
    {
        // k is reset by each inner loop; the start value only makes it definitely assigned.
        int i,j,k;
        int wallsRemoved = 0;
        k = 0;
        GridPos playerPos = new GridPos (_event.player.GridPosX, _event.player.GridPosY);
        List <GridPos> listOfRevealedWalls = new List<GridPos>();
        for (i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++) {
            for (j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++) {
                if (GameManager.gridManager.CurrentGrid.IsWall (i, j) &&
                    GameManager.gridManager.CurrentGrid.IsRevealed (i, j)) {
                    GridPos testPos = new GridPos (i, j);

                    for(k = 0; k < listOfRevealedWalls.Count && k < _event.numWalls; k++)
                    {
                        if(CheckDistance(testPos, playerPos) <= CheckDistance(listOfRevealedWalls[k], playerPos)) {
                            break;
                        }
                    }
                    // Inserting at k puts a wall before any already listed wall at an equal
                    // distance.
                    listOfRevealedWalls.Insert(k, testPos);                    
                }
            }
        }
        // Each pass takes the current nearest wall: it clears Divine, sets Passable, adds one to
        // the piety-free count and queues its WallRemoveEvent. With fewer walls than numWalls, all
        // of them are removed and the remaining passes do nothing.
        for (i = 0; i < _event.numWalls; i++) {
            if (listOfRevealedWalls.Count > 0) {
                GridLevel grid = GameManager.gridManager.CurrentGrid;
                grid.SetGridFlags (listOfRevealedWalls[0], grid.terrain [listOfRevealedWalls[0].x, listOfRevealedWalls[0].y].Flags & ~GridFlags.Divine);
                grid.SetGridFlags(listOfRevealedWalls[0], grid.terrain[listOfRevealedWalls[0].x, listOfRevealedWalls[0].y].Flags | GridFlags.Passable);
                nonPietyGainWallScore++;
                EventManager.AddEvent (new WallRemoveEvent (grid,  new GridPos (listOfRevealedWalls[0].x, listOfRevealedWalls[0].y)));
                listOfRevealedWalls.RemoveAt(0);
            }
        }
    }
    /// <summary>
    /// With nothing pending, a removal logs wall piety and a codex entry; otherwise it uses up one
    /// pending count. For example, after a 3-wall blast the next three WallRemoveEvents handled
    /// give nothing and the fourth gives piety.
    /// </summary>
    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        if (nonPietyGainWallScore <= 0) {
            LogPietyEffect (new BinlorWallPiety ());
            EventManager.AddEvent (new CodexAddGodLikeEntryEvent ("GodHappy_Binlor_01"));
        } else {
            nonPietyGainWallScore--;
        }
    }
    /// <summary>
    /// The count goes up before the WallRemoveEvent is raised, so the handler above absorbs that
    /// event.
    /// </summary>
    public virtual void ProcessGameEvent(WallRemoveNoPietyEvent _event)
    {
        nonPietyGainWallScore ++;
        EventManager.AddEvent (new WallRemoveEvent (_event.grid, _event.pos));
    }
    public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
    {
        LogPietyEffect (new BinlorMightPiety ());
        EventManager.AddEvent (new CodexAddGodLikeEntryEvent ("GodHappy_Binlor_02"));
    }
    /// <summary>
    /// The penalty is checked before maxLevel is updated, so the level-up that reaches 10 still
    /// costs piety and later ones do not.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (!maxLevel){
            LogPietyEffect (new BinlorLevelUpPiety ());
            EventManager.AddEvent (new CodexAddGodLikeEntryEvent ("GodAngry_Binlor_01"));
        }
        if (GameManager.player.Level == 10) {
            maxLevel = true;
        }
    }
    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        // Only a petrify cast with no target angers Binlor.
        if (_event.target == null) {
            LogPietyEffect(new BinlorPetrifyPiety ());
            EventManager.AddEvent (new CodexAddGodLikeEntryEvent ("GodAngry_Binlor_02"));
        }
    }
    /// <summary>
    /// Marks the boon used and drops a WallBlastGlyph with zero value and conversion value on the
    /// player's cell. It then queues a MoveEvent to that same cell. This boon needs no revealed
    /// walls.
    /// </summary>
    public virtual void ProcessGameEvent(BoonStoneSoupEvent _event)
    {
        _event.god.SetBoonUsed (_event);
        PlayerObject player = GameManager.player;
        WallBlastGlyph item = new WallBlastGlyph();
        item.ConversionValue = 0;
        item.Value = 0;
        EventManager.AddEvent (new ItemSpawnEvent (GameManager.gridManager.CurrentGrid, new GridPos(player.GridPosX, player.GridPosY),item));
        EventManager.AddEvent (new MoveEvent (player.GridPosX, player.GridPosY));

        // The cost is passed negated so the piety effect subtracts it.
        LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52248, _event.boonName));
    }
    /// <summary>
    /// Needs at least 3 revealed walls and blasts exactly 3.
    /// </summary>
    public virtual void ProcessGameEvent(BoonWallWipeEvent _event)
    {
        int revealWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls ();
        if (revealWalls >= 3) {
            _event.god.SetBoonUsed (_event);
            EventManager.AddEvent(new BinlorWallBlastEvent (GameManager.player, 3));
            GameEventHandler handler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
            // A one-off first-strike handler is added only if none is registered and the player
            // has neither first-strike effect, so at most one such source is active.
            if (handler == null && !GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect)) )
            {
                EventManager.AddHandler (new OnceOffFirstStrikeHandler ());
            }
            LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52248, _event.boonName));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent (TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
        }
    }
    public virtual void ProcessGameEvent(BoonStoneSkinEvent _event)
    {
        // Capping at 3 and then testing for 3 means the boon needs at least 3 walls and always
        // blasts 3. For example, 7 walls gives 3 walls blasted and three StoneSkinEffects added.
        int revealWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls ();
        if (revealWalls > 3) {
            revealWalls = 3;
        }
        if (revealWalls >= 3) {
            _event.god.SetBoonUsed (_event);
            EventManager.AddEvent(new BinlorWallBlastEvent (GameManager.player, revealWalls));
            for (int i = 0; i < revealWalls; i ++) {
                GameManager.player.Effects.AddEffect (typeof(StoneSkinEffect));
            }
            GameManager.player.Effects.AddEffectInstance (typeof(MagicResistEffect), new MagicResistEffect (GameManager.player.Effects, 3f, GameManager.player.MaxResistance));
            LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52244, _event.boonName));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent (TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
        }
    }
    /// <summary>
    /// Needs 10 revealed walls; it blasts 10, adds StoneFormEffect and a magic resist instance of
    /// 5.
    /// </summary>
    public virtual void ProcessGameEvent(BoonStoneFormEvent _event)
    {
        int revealWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls ();
        if (revealWalls >= 10) {
            _event.god.SetBoonUsed (_event);
            EventManager.AddEvent(new BinlorWallBlastEvent (GameManager.player, 10));
            GameManager.player.Effects.AddEffect (typeof(StoneFormEffect));
            GameManager.player.Effects.AddEffectInstance (typeof(MagicResistEffect), new MagicResistEffect (GameManager.player.Effects, 5f, GameManager.player.MaxResistance));
            LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52242, _event.boonName));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent (TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
        }
    }
    /// <summary>
    /// Needs 20 revealed walls; it blasts 20, then gives the player a knockback effect of 50 and a
    /// magic resist instance of 5.
    /// </summary>
    public virtual void ProcessGameEvent(BoonStoneFistEvent _event)
    {
        int revealWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls ();
        if (revealWalls >= 20) {
            _event.god.SetBoonUsed (_event);
            EventManager.AddEvent(new BinlorWallBlastEvent (GameManager.player, 20));
            KnockBackEffect effect = new KnockBackEffect(GameManager.player.Effects,50);
            GameManager.player.Effects.AddEffectInstance (typeof(KnockBackEffect), effect);
            GameManager.player.Effects.AddEffectInstance (typeof(MagicResistEffect), new MagicResistEffect (GameManager.player.Effects, 5f, GameManager.player.MaxResistance));
            LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52241, _event.boonName));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent (TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
        }
    }
    public virtual void ProcessGameEvent(BoonStoneHeartEvent _event)
    {
        // Marked used only after the wall check passes, so too few walls leaves the boon unused.
        int revealWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls ();
        if (revealWalls >= 15) {
            _event.god.SetBoonUsed (_event);
            EventManager.AddEvent(new BinlorWallBlastEvent (GameManager.player, 15));

            GridLevel grid = GameManager.gridManager.CurrentGrid;
            // On every revealed cell holding an enemy, removes that enemy's physical and magic
            // resist effects, each only if present.
            for (int i = 0; i < grid.xBlocks; i ++) {
                for (int j = 0; j < grid.yBlocks; j ++) {
                    if (GameManager.gridManager.CurrentGrid.IsRevealed (i, j)) {
                        EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy (i,j);
                        if (enemy != null) {
                            if (enemy.Effects.CheckEffect (typeof(PhysicalResistEffect))) {
                                enemy.Effects.RemoveEffectInstance (typeof(PhysicalResistEffect), new PhysicalResistEffect (enemy.Effects, 5f, 100));
                            }
                            if (enemy.Effects.CheckEffect (typeof(MagicResistEffect))) {
                                enemy.Effects.RemoveEffectInstance (typeof(MagicResistEffect), new MagicResistEffect (enemy.Effects, 5f, 100));
                            }
                        }
                    }
                }
            }
            GameManager.player.Effects.AddEffectInstance (typeof(MagicResistEffect), new MagicResistEffect (GameManager.player.Effects, 3f, GameManager.player.MaxResistance));
            LogPietyEffect(new BoonCostPietyEffect (-_event.pietyCost, 52243, _event.boonName));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent (TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
        }
    }

    /// <summary>
    /// Logs the conversion cost as a negative piety effect.
    /// </summary>
    public override void ShowConversionMessage(int _pietyCost) {
        LogPietyEffect (new ConversionPietyEffect(-_pietyCost, 52230));
    }

    /// <summary>
    /// Gives a free KnockBackGlyph on the player's cell. It then awards piety equal to the root
    /// dungeon's revealed tiles divided by 10 with integer division, so 57 revealed tiles give 5.
    /// </summary>
    public virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        PlayerObject player = GameManager.player;
        KnockBackGlyph item = new KnockBackGlyph();
        item.ConversionValue = 0;
        item.Value = 0;
        EventManager.AddEvent (new ItemSpawnEvent (GameManager.gridManager.CurrentGrid, new GridPos(player.GridPosX, player.GridPosY),item));
        EventManager.AddEvent (new MoveEvent (player.GridPosX, player.GridPosY));
        // Counts tiles on the root dungeon's grid, not on CurrentGrid.
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        int numRevealedTiles = 0;
        for (int i = 0; i < grid.xBlocks; i ++) {
            for (int j = 0; j < grid.yBlocks; j ++) {
                if (grid.IsRevealed (i, j)) {
                    numRevealedTiles ++;
                }
            }
        }
        numRevealedTiles /= 10;

        LogPietyEffect(new BinlorOnWorshipPiety (numRevealedTiles));
    }
}
