/*
 * Builds and populates a dungeon level made of separate floating islands. IslandGenerator resets
 * the grid to open Flyable space and stamps roughly circular Passable islands at random spots,
 * with no two islands touching. It keeps adding islands until a share of the grid is filled, then
 * optionally turns the remaining gaps into Destructible wall, links islands with stairs or carved
 * paths, and retries the whole layout until a validity check passes. IslandMadnessDungeon supplies
 * this generator with fixed settings, sets the enemy and boss lists, and queues nine IslandGorgon
 * spawns. IslandMadnessHandler reacts to each of their deaths by stripping resistance effects from
 * any IslandGorgonBoss on the grid stack.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class IslandGenerator : GeneratorBase {
    private float minIslandRadius;
    private float maxIslandRadius;
    private bool fillChasms;
    private bool fillIsles;
    /// <summary>
    /// A value of 1 links islands with stair spawn events and 0 carves a walkable line between
    /// them; any other value leaves islands unlinked.
    /// </summary>
    private int stairsMode;
    /// <summary>
    /// When true, BuildIsland rerolls the radius for every grid cell it tests, giving ragged rather
    /// than circular island edges.
    /// </summary>
    private bool derpIslands;
    public IslandGenerator(int _xBlocks, int _yBlocks, float _minIslandRadius, float _maxIslandRadius, bool _derpIslands, bool _fillChasms, int _stairsMode, bool _fillIsles) {
        minIslandRadius = _minIslandRadius;
        maxIslandRadius = _maxIslandRadius;
        fillChasms = _fillChasms;
        fillIsles = _fillIsles;
        derpIslands = _derpIslands;
        stairsMode = _stairsMode;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    /// <summary>
    /// Each outer pass builds a whole layout from scratch and returns the first island's centre
    /// once the layout passes the checks at the end of the loop; a failed check discards everything
    /// and starts again.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel) {
        GridPos entrance = base.Generate(_gridLevel);

        bool worldGood = false;

        while (!worldGood) {

            List<GridPos> _centres = new List<GridPos>();
            List<List<GridPos>> _islands = new List<List<GridPos>>();
            GridFlags fillerGridflags = GridFlags.Flyable;

            // Every cell starts as open Flyable space, so islands are the only Passable cells
            // before tunnels are drawn.
            gridLevel.ResetGrid(fillerGridflags);

            GridPos newPos = new GridPos(xBlocks / 2, yBlocks / 2);
            List<GridPos> firstIsland;
            // The first island is always centred on the grid and is retried until BuildIsland
            // accepts its size; this loop has no attempt limit.
            do {
                firstIsland = BuildIsland(newPos, minIslandRadius, maxIslandRadius);
            } while (firstIsland == null);
            _islands.Add(firstIsland);
            _centres.Add(newPos);

            // Fill target as a cell count: on a 20 by 20 grid this is floor(400 / 1.7) = 235, or
            // floor(400 / 2.1) = 190 when fillIsles is set.
            int blocksRequired = Mathf.FloorToInt((xBlocks * yBlocks) / 1.7f); //% minimum dirt
            if (fillIsles) { blocksRequired = Mathf.FloorToInt((xBlocks * yBlocks) / 2.1f); }
            int failsInARowX = 0;

            while (gridLevel.CountDirt() < blocksRequired) {
                failsInARowX++;
                // The integer overload of Random.Range excludes its upper bound, so candidate
                // centres fall in 1..xBlocks-1 and 1..yBlocks-1.
                GridPos _nextPos = new GridPos(UnityEngine.Random.Range(1, xBlocks), UnityEngine.Random.Range(1, yBlocks));

                // A new centre is tried only when no Passable cell lies in its 3x3 block; the fail
                // counter is reset only when an island is accepted.
                if (emptySurround(_nextPos)) {
                    List<GridPos> newIsland = BuildIsland(_nextPos, minIslandRadius, maxIslandRadius);
                    if (newIsland != null) {
                        _islands.Add(newIsland);
                        _centres.Add(_nextPos);
                        failsInARowX = 0;
                    }
                }

                // After 100 attempts in a row without a new island, the layout restarts with the
                // target lowered by one cell, so a grid that cannot reach the target gradually
                // relaxes it.
                if (failsInARowX >= 100) {
                    gridLevel.ResetGrid(fillerGridflags);
                    blocksRequired--;
                    failsInARowX = 0;
                    _centres.Clear();
                    _islands.Clear();
                    do {
                        firstIsland = BuildIsland(newPos, minIslandRadius, maxIslandRadius);
                    } while (firstIsland == null);
                    _islands.Add(firstIsland);
                    _centres.Add(newPos);
                }

                // This scan runs on every pass of the fill loop. It turns into Destructible wall
                // each cell whose full 3x3 block lies in bounds and is all Passable or
                // Destructible, except cells within distance 4 of the first centre that lie above
                // it, and except that centre itself.
                if (fillIsles) {
                    for (int x = 0; x < xBlocks; x++) {
                        for (int y = 0; y < yBlocks; y++) {
                            GridPos currentBlock = new GridPos(x, y);

                            if (SuitableWallSurround(currentBlock) && (GetDistance(currentBlock, _centres[0]) > 4 || currentBlock.y <= _centres[0].y) && (currentBlock.x != _centres[0].x || currentBlock.y != _centres[0].y)) {
                                gridLevel.SetGridFlags(currentBlock, GridFlags.Destructible);
                            }
                        }
                    }
                }
            }


            // Only cells whose flags equal exactly Flyable are converted, which turns every
            // remaining gap between islands into Destructible wall.
            if (fillChasms) {
                for (int x = 0; x < xBlocks; x++) {
                    for (int y = 0; y < yBlocks; y++) {
                        if (gridLevel.GetGridFlags(new GridPos(x, y)) == GridFlags.Flyable) {
                            gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
                        }
                    }
                }
            }

            // For each island, record the index of its nearest other island within distance 199,
            // or -1 if none is found.
            List<int> islandConnection = new List<int>();
            for (int i = 0; i < _centres.Count; i++) {
                int bestConnect = -1;
                float bestDist = 199f;
                // The search starts at index 1, so the first island is never recorded as anyone's
                // nearest neighbour.
                for (int j = 1; j < _centres.Count; j++) {
                    if (i != j && GetDistance(_centres[i], _centres[j]) < bestDist) {
                        bestDist = GetDistance(_centres[i], _centres[j]);
                        bestConnect = j;
                    }
                }
                islandConnection.Add(bestConnect);
            }
            // Every island from index 1 on is linked to the first island, and also to its recorded
            // nearest neighbour.
            for (int i = 1; i < islandConnection.Count; i++) {

                SetupTunnel(_centres, _islands, 0, i);

                if (islandConnection[i] >= 0) {
                    SetupTunnel(_centres, _islands, i, islandConnection[i]);
                    // The partner's entry is cleared so that when the loop reaches it, it does not
                    // link the same pair again in reverse.
                    if (islandConnection[islandConnection[i]] == i || islandConnection[islandConnection[i]] == 0) {
                        islandConnection[islandConnection[i]] = -1;
                    }
                }
            }

            // The layout is rejected if any interior Passable cell has no neighbour among its
            // eight that lacks both the Flyable and the Destructible bits, meaning the cell has no
            // adjacent walkable ground.
            worldGood = true;
            for (int x = 1; x < xBlocks - 1; x++) {
                for (int y = 1; y < yBlocks - 1; y++) {
                    if (gridLevel.GetGridFlags(new GridPos(x, y)) == GridFlags.Passable) {
                        bool closedIn = false;
                        for (int xx = x - 1; xx < x + 2; xx++) {
                            for (int yy = y - 1; yy < y + 2; yy++) {
                                if ((gridLevel.GetGridFlags(new GridPos(xx, yy)) & GridFlags.Flyable) == 0 &&
                                    (gridLevel.GetGridFlags(new GridPos(xx, yy)) & GridFlags.Destructible) == 0
                                    && (xx != x || yy != y)) {
                                    closedIn = true;
                                }
                            }
                        }
                        if (!closedIn) {
                            worldGood = false;
                        }
                    }
                }
            }
            // With chasms left open, the Passable cells must also form a single contiguous region.
            if (!fillChasms) {
                if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count > 1) {
                    worldGood = false;
                }
            }
            if (worldGood) {
                return _centres[0];
            }
        }
        return null;
    }

    #region utility functions
    private float GetDistance(GridPos _pos1, GridPos _pos2) {
        return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
    }

    /// <summary>
    /// Picks the clear cell of the destination island closest to the source centre and the clear
    /// cell of the source island closest to the destination centre, then joins those two cells
    /// according to stairsMode. If no cell qualifies, a position keeps its default-constructed
    /// value and the InBounds check decides whether anything is drawn.
    /// </summary>
    private void SetupTunnel(List<GridPos> _centres, List<List<GridPos>> _islands, int _fromIndex, int _toIndex) {
        //Get index of element in toIsland closest to the fromIndex island centre.
        float bestDist1 = 1000f;
        GridPos bestPos1 = new GridPos();
        foreach (GridPos position in _islands[_toIndex]) {
            if (GetDistance(position, _centres[_fromIndex]) < bestDist1 && gridLevel.IsClear(position.x, position.y)) {
                bestPos1 = position;
                bestDist1 = GetDistance(position, _centres[_fromIndex]);
            }
        }

        //Get index of element in fromIsland closest to the toIndex island centre.
        float bestDist2 = 1000f;
        GridPos bestPos2 = new GridPos();
        // An invalid source index is logged and the link is skipped instead of throwing, and
        // generation carries on.
        if (_islands.Count < _fromIndex + 1 || _fromIndex < 0) {
            Debug.Log("Error detected in tunnel generation: _fromIndex out of range (" + _fromIndex + ")");
            Debug.Log("Generation continuing ...");
            return;
        }
        foreach (GridPos position in _islands[_fromIndex]) {
            if (GetDistance(position, _centres[_toIndex]) < bestDist2 && gridLevel.IsClear(position.x, position.y)) {
                bestPos2 = position;
                bestDist2 = GetDistance(position, _centres[_toIndex]);
            }
        }


        //Draw line of passability between the two elements calculated above.
        if (gridLevel.InBounds(bestPos1) && gridLevel.InBounds(bestPos2)) {
            // In stair mode nothing is carved; a stair pair is spawned between the two cells and
            // both cells are marked occupied.
            if (stairsMode == 1) {
                EventManager.AddEvent(new DungeonStairsSpawnEvent(gridLevel, bestPos1, gridLevel, bestPos2));
                gridLevel.SetOccupied(bestPos1);
                gridLevel.SetOccupied(bestPos2);

            } else if (stairsMode == 0) {
                // Steps diagonally until one axis matches and then straight along the other. For
                // example, (2,2) to (5,3) visits (3,3), (4,3) and (5,3). The starting cell itself
                // is not visited.
                int x = bestPos1.x;
                int y = bestPos1.y;
                while (x != bestPos2.x || y != bestPos2.y) {

                    if (x < bestPos2.x) { x++; } else if (x > bestPos2.x) { x = x - 1; }
                    if (y < bestPos2.y) { y++; } else if (y > bestPos2.y) { y = y - 1; }


                    // Open cells become plain Passable. Destructible cells keep their flags and
                    // gain the Passable bit; this second check reads the flags after the first
                    // update.
                    if (((int)(gridLevel.GetGridFlags(new GridPos(x, y))) & (int)GridFlags.Flyable) > 0) {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                    }
                    if (((int)(gridLevel.GetGridFlags(new GridPos(x, y))) & (int)GridFlags.Destructible) > 0) {
                        gridLevel.SetGridFlags(new GridPos(x, y), gridLevel.GetGridFlags(new GridPos(x, y)) | GridFlags.Passable);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Candidate cells are collected without changing the grid, so the emptySurround checks only
    /// see islands already accepted. This keeps every new island at least one empty cell away from
    /// the existing ones.
    /// </summary>
    private List<GridPos> BuildIsland(GridPos _centre, float _radiusMin, float _radiusMax) {
        List<GridPos> _currentIsland = new List<GridPos>();
        _currentIsland.Add(_centre);

        Vector2 centre = new Vector2(_centre.x, _centre.y);
        float islandRadius = UnityEngine.Random.Range(_radiusMin, _radiusMax);
        for (int x = 0; x < xBlocks; x++) {
            for (int y = 0; y < yBlocks; y++) {
                if (derpIslands) {
                    islandRadius = UnityEngine.Random.Range(_radiusMin, _radiusMax);
                }
                // Each cell within the radius that has no Passable cell in its 3x3 block is linked
                // back toward the centre, so the island stays connected.
                if (Vector2.Distance(centre, new Vector2(x, y)) <= islandRadius && emptySurround(new GridPos(x, y))) {
                    SetConnectedPassable(new GridPos(x, y), _centre, _currentIsland);
                }
            }
        }

        // An island is accepted only if it has at least max radius squared cells, for example 25
        // cells when the max is 5. Only then are its cells marked Passable; otherwise null is
        // returned and the grid is left unchanged.
        if (_currentIsland.Count >= _radiusMax * _radiusMax) {
            foreach (GridPos block in _currentIsland) {
                gridLevel.SetGridFlags(block, GridFlags.Passable);
            }
            return _currentIsland;
        } else {
            return null;
        }
    }

    /// <summary>
    /// Recursively walks from a cell toward the centre one step at a time, moving each axis by the
    /// sign of the offset, and adds each visited cell once. The walk stops at the centre or at the
    /// first step whose 3x3 block touches Passable ground.
    /// </summary>
    private void SetConnectedPassable(GridPos _newConnection, GridPos _centre, List<GridPos> currentIsland) {

        if (_newConnection != _centre) {
            //Draw around _centre         
            if (!currentIsland.Contains(_newConnection)) {
                currentIsland.Add(_newConnection);
            }

            // Example: the cell (7,4) with centre (5,5) gives a step of (-1,+1) to (6,5), then
            // (-1,0) to (5,5), where the walk stops.
            int distX = _centre.x - _newConnection.x;
            int distY = _centre.y - _newConnection.y;
            if (distX > 0) {
                distX = 1;
            }
            if (distX < 0) {
                distX = -1;
            }
            if (distY > 0) {
                distY = 1;
            }
            if (distY < 0) {
                distY = -1;
            }
            if (emptySurround(new GridPos(_newConnection.x + distX, _newConnection.y + distY))) {
                SetConnectedPassable(new GridPos(_newConnection.x + distX, _newConnection.y + distY), _centre, currentIsland);
            }
        }
    }

    /// <summary>
    /// Returns true when no in-bounds cell in the 3x3 block around the position, the position
    /// included, has the Passable bit; cells outside the grid are ignored.
    /// </summary>
    private bool emptySurround(GridPos _pos) {
        bool empty = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++) {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++) {
                GridPos pos = new GridPos(x, y);
                if (gridLevel.InBounds(pos) && (gridLevel.GetGridFlags(pos) & GridFlags.Passable) == GridFlags.Passable) {
                    empty = false;
                }
            }
        }
        return empty;
    }
    /// <summary>
    /// Returns true only when all nine cells of the 3x3 block are in bounds and each has the
    /// Passable or the Destructible bit, so cells on the grid edge never qualify.
    /// </summary>
    private bool SuitableWallSurround(GridPos _pos) {
        bool empty = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++) {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++) {
                GridPos pos = new GridPos(x, y);
                if (!gridLevel.InBounds(pos)) {
                    empty = false;
                }
                if (gridLevel.InBounds(pos) && (gridLevel.GetGridFlags(pos) & GridFlags.Passable) == 0 && (gridLevel.GetGridFlags(pos) & GridFlags.Destructible) == 0) {
                    empty = false;
                }
            }
        }
        return empty;
    }
    #endregion
}
/// <summary>
/// A Gorgon variant that also carries a DeathGazeStrikeEffect built with 0.5.
/// </summary>
public class IslandGorgon : Gorgon {
    public IslandGorgon(int _level)
        : base(_level) {
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 0.5f));
    }
}

/// <summary>
/// The boss starts with resistance effects built with 95 and 100, magic immunity, first strike and
/// a death gaze built with 1, and drops a GorgonHead.
/// </summary>
public class IslandGorgonBoss : EnemyBoss {
    public IslandGorgonBoss(int _level)
        : base(_level) {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_IslandGorgon");
        speech = textManager.GetText("EnemyBossSpeech_IslandGorgon");
        spriteNumber = 5132;
        dropItem = new GorgonHead();

        effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 95, 100));
        effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 95, 100));
        Effects.AddEffect(typeof(ImmuneMagicEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));
    }
    /// <summary>
    /// Raises the base maximum health by half and refills to it, for example 100 becomes 150 at
    /// full health.
    /// </summary>
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}
/// <summary>
/// Both enemy bounds are set to the same value, and IslandGorgonBoss is added to the inherited boss
/// list.
/// </summary>
public class IslandMadnessDungeon : DungeonBuilderBase {

    public IslandMadnessDungeon()
        : base() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        bossTypeList.Add(typeof(IslandGorgonBoss));

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {

        base.Build(_gridManager, _isRoot);
        // The enemy list is cleared after base.Build, so it replaces whatever the base set up;
        // Naga appears in it twice.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Imp));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Naga));

        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Wraith));

        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(GooBlob));

        // Uses a 20 by 20 grid, radii 2 to 5, ragged islands, chasms filled with wall, stair links
        // (mode 1) and no island filling.
        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f, 5f, true, true, 1, false), new DungeonTileset(), _isRoot);
        EventManager.AddHandler(new IslandMadnessHandler());
    }

    protected override void FinalisePickups() {
        TextManager textMan = TextManager.getTextManager();
        string mkey = "DungeonSign_IslandMadness";
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textMan.GetText(mkey) }, new GridPos(1, 3));
        // Queues nine IslandGorgon spawns whose second argument runs from 1 to 9; these are the
        // enemies whose deaths IslandMadnessHandler reacts to.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 1, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 2, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 3, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 4, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 5, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 6, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 7, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 8, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 9, myGrid, new GridPos(-1, -1), null));


        base.FinalisePickups();
    }
}
public class IslandMadnessDungeon_Building : DungeonBuildingBase {
    public IslandMadnessDungeon_Building()
        : base() {
        name = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Name");
        description = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Desc");
        dungeon = new IslandMadnessDungeon();
        mapPos = new Vector2(7.5f, 5);

    }
}
/// <summary>
/// Listens only for EnemyDeathEvent.
/// </summary>
public class IslandMadnessHandler : GameEventHandler {
    public IslandMadnessHandler()
        : base(5) {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
        // The exact-type comparison means only IslandGorgon deaths count, not those of subclasses
        // or of the boss.
        if (_event.enemy.GetType() == typeof(IslandGorgon)) {

            foreach (GridLevel g in GameManager.gridManager.GridStack) {
                for (int x = 0; x < g.xBlocks; x++) {
                    for (int y = 0; y < g.yBlocks; y++) {
                        if (g.IsEnemy(x, y)) {
                            EnemyBase enemy = g.GetEnemy(x, y);
                            if (enemy.GetType() == typeof(IslandGorgonBoss)) {
                                // Every grid level on the stack is scanned, and each
                                // IslandGorgonBoss found has resistance instances built with 10
                                // and 100 removed, followed by a cast-fail animation at its
                                // position.
                                enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(enemy.Effects, 10, 100));
                                enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 10, 100));
                                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0f));
                            }
                        }
                    }
                }
            }
        }
    }
}
