/*
 * Reshapes the level as the fight goes on. When the ShiftingDungeonEvent arrives, alternate
 * passable tiles of the grid are recorded in walls. Each later non-boss death in the main dungeon
 * then opens up to five recorded tiles nearest the player by clearing Solid and adding
 * Destructible. The walls list is the only state shared between these two processors, so deaths
 * change nothing until the shifting event has been handled. The handler also sets ConversionValue
 * to -1 on picked-up and spawned items, and rerolls the tinker boss's effects each time it blinks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Event handler for the silver tinker dungeon.
/// </summary>
public class SilverTinkerHandler : GameEventHandler
{

    /// <summary>
    /// Filled by the ShiftingDungeonEvent processor, re-sorted by distance to the player on each
    /// qualifying death and consumed from the front; an entry is removed only once it has been
    /// opened.
    /// </summary>
    List<GridPos> walls = new List<GridPos>();
    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SilverTinkerHandler() : base(4)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(ShiftingDungeonEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(ItemSpawnEvent));

        walls = new List<GridPos>();
    }


    /// <summary>
    /// Processor for the invenotry add event. Only called after a creature or trap is successfully trying to pick up an item.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Applied on every add, so an item picked up here ends with ConversionValue -1 whatever it
        // held before.
        _event.item.ConversionValue = -1;
    }

    /// <summary>
    /// Handler for item spawn events.
    /// </summary>
    /// <param name="_event">Event object containing the relevant information.</param>
    public virtual void ProcessGameEvent(ItemSpawnEvent _event)
    {
        // Covers items spawned on the level, so together with the pickup processor both paths end
        // at -1.
        _event.item.ConversionValue = -1;
    }

    /// <summary>
    /// Handler for the event that an enemy blinked (teleported).
    /// </summary>
    /// <param name="_event">Event object with information about the teleportation.</param>
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // Only the tinker boss is affected; other blinking enemies keep their effects.
        if (_event.enemy.GetType() == typeof(SilverTinkerBoss))
        {
            // Strips every effect the rolls below can grant, so each blink leaves just the newly
            // rolled ones instead of letting them accumulate.
            if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(DeathGazeStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicRetaliationEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(PhysicalResistEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicDamageEffect));
            }
            // Range(0, 6) on ints excludes 6, giving six equally likely cases; case 3 grants two
            // effects at once.
            int rando = UnityEngine.Random.Range(0, 6);
            switch (rando)
            {
                case 0:
                    _event.enemy.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(_event.enemy.Effects, 1f));
                    break;
                case 1:
                    _event.enemy.Effects.AddEffect(typeof(PoisonStrikeEffect));
                    break;
                case 2:
                    _event.enemy.Effects.AddEffect(typeof(MagicRetaliationEffect));
                    break;
                case 3:
                    _event.enemy.Effects.AddEffect(typeof(UndeadEffect)); 
                    _event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
                    break;
                case 4:
                    _event.enemy.Effects.AddEffect(typeof(CurseStrikeEffect));
                    break;
                case 5:
                    _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 80f, 100));
                    break;
            }
            // An independent coin flip: 0 adds MagicDamageEffect and 1 adds nothing, so about half
            // of all blinks carry it.
            rando = UnityEngine.Random.Range(0, 2);
            switch (rando)
            {
                case 0: _event.enemy.Effects.AddEffect(typeof(MagicDamageEffect));
                    break;
            }
        }
    }


    /// <summary>
    /// Handler for spawning of the shifting dungeon.
    /// </summary>
    /// <param name="_event">Event object with level info.</param>
    public virtual void ProcessGameEvent(ShiftingDungeonEvent _event)
    {
        // Counts passable tiles in scan order (x outer, y inner) and toggles between 1 and 0, so
        // alternate passable tiles are recorded: passable tiles at (0,1), (0,2), (0,3) record
        // (0,1) and (0,3), while (0,2) resets the count; impassable tiles leave the count
        // unchanged.
        int matching = 0;
        for (int x = 0; x < _event.grid.xBlocks; x++)//x
        {
            for (int y = 0; y < _event.grid.yBlocks; y++)//y
            {
                    if ((_event.grid.terrain[x, y].Flags & GridFlags.Passable) > 0)//passable
                {
                    matching = matching + 1;
                    if (matching == 1)
                    {
                        walls.Add(new GridPos(x, y));
                        GridLevel l = _event.grid;
                        l.SetGridFlags(walls[walls.Count-1], (l.terrain[walls[walls.Count - 1].x, walls[walls.Count - 1].y].Flags & ~GridFlags.Passable));
                        l.SetGridFlags(walls[walls.Count-1], l.terrain[walls[walls.Count-1].x, walls[walls.Count-1].y].Flags | GridFlags.Passable);
                        // Marks the 3x3 block around the recorded tile Dirty and skips cells
                        // outside the grid, so a corner tile at (0,0) marks only four cells.
                        for (int nx = x-1; nx < x+2; nx++)
                        {
                            for (int ny = y-1; ny < y+2; ny++)
                            {
                                if (nx >= 0 && nx < l.xBlocks && ny >= 0 && ny < l.yBlocks)
                                {
                                    l.SetGridFlags(new GridPos(nx, ny), l.terrain[nx, ny].Flags | GridFlags.Dirty);
                                }
                            }
                        }
                    }
                    else
                    {
                        matching = 0;
                    }
                }

            }

        }
        // Reapplied once after the whole scan rather than once per tile.
        _event.grid.Tileset.ReApplyTo(_event.grid);
        Debug.Log("Shifting dungeon processed");
    }

    /// <summary>
    /// Euclidean distance between two tiles: (0,0) and (3,4) give 5.
    /// </summary>
    protected float CheckDistance(GridPos g1, GridPos g2)
    {
        return Mathf.Sqrt((g1.x - g2.x)  * (g1.x - g2.x) +  (g1.y - g2.y) * (g1.y - g2.y));
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Boss deaths and deaths outside the main dungeon leave the recorded tiles alone.
        if(_event.enemy.IsBoss == false)
        {
            if (_event.enemy.ParentLevel.IsMainDungeon)
            {
                GridLevel l = _event.enemy.ParentLevel;
                GridPos plyr = new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY);
                // Exchange sort: each slot swaps with any later entry closer to the player, so
                // walls ends in ascending distance, and distances 3.0, 1.4, 2.2 become 1.4, 2.2,
                // 3.0.
                for (int x = 0; x < walls.Count-1; x++)//x
                {
                    for (int y = x + 1; y < walls.Count; y++)//y
                    {
                        if (CheckDistance(walls[x], plyr) > CheckDistance(walls[y], plyr))
                        {
                            GridPos tmp = walls[x];
                            walls[x] = walls[y];
                            walls[y] = tmp;

                        }
                    }
                }
                // Up to five passes, each testing only index 0; an opened tile is removed so the
                // next-nearest moves up, while a tile that fails the check stays at index 0 and is
                // tested again by the remaining passes.
                for (int y = 0; y < 5; y++)//sort and pick 5 closest to player
                {
                    if (walls.Count > 0)
                    {
                        int num = 0;
                        // A tile holding the player, or one that does not allow items, is not
                        // opened.
                        if (l.AllowsItems(walls[num].x, walls[num].y) && !l.IsPlayer(walls[num].x, walls[num].y))
                        {
                            // Clears Solid, then adds Destructible, then marks the surrounding 3x3
                            // block Dirty within bounds before the tileset is reapplied once
                            // below.
                            l.SetGridFlags(walls[num], (l.terrain[walls[num].x, walls[num].y].Flags & ~GridFlags.Solid));
                            l.SetGridFlags(walls[num], l.terrain[walls[num].x, walls[num].y].Flags | GridFlags.Destructible);
                            for (int nx = walls[num].x - 1; nx < walls[num].x + 2; nx++)//x
                            {
                                for (int ny = walls[num].y - 1; ny < walls[num].y + 2; ny++)//y
                                {
                                    if (nx >= 0 && nx < l.xBlocks && ny >= 0 && ny < l.yBlocks)
                                    {
                                        l.SetGridFlags(new GridPos(nx, ny), l.terrain[nx, ny].Flags | GridFlags.Dirty);
                                    }
                                }
                            }
                            walls.RemoveAt(num);
                        }
                    }
                    
                }
                l.Tileset.ReApplyTo(l);
            }
        }
    }

}
