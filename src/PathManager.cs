using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// This class creates paths between grid locations and visualises them onscreen.
/// </summary>
public class PathManager
{
    //The the path from one game position to some grid position
    protected List<GridPos> path;

    //The game objects that present the path to the player, they're moved offscreen when
    //a new path is generated and reused for the next one.
    protected List<DDGameObject> pathPieces;
    /// <summary>
    /// Set only by GeneratePath and ConstructPath; GetLastPosition restores it after its probe so
    /// the shown route's destination is kept.
    /// </summary>
    private GridPos currentDestination;
    private bool isValid;

    public PathManager()
    {
        path = new List<GridPos>();
        pathPieces = new List<DDGameObject>();
    }
    public GridPos CurrentDestination
    {
        get { return currentDestination; }
    }
    /// <summary>
    /// The path is stored goal-first with the start appended last, so index 1 is the step after the
    /// goal when more than one cell is held.
    /// </summary>
    public GridPos LastStepButOne
    {
        get
        {
            if (path.Count > 1)
            {
                return path[1];
            }
            return currentDestination;
        }
    }
    public bool IsValid
    {
        get { return isValid; }
    }

    /// <summary>
    /// This function checks whether or not the position that's been
    /// entered is reachable by the player.
    /// </summary>
    /// <param name="_gridX"></param>
    /// <param name="_gridY"></param>
    /// <param name="_wallAllowed">Whether the path generation will end up in a wall.</param>
    public bool TestReachability(int _gridX, int _gridY, bool _wallAllowed)
    {
        // Only tests for a route; passing false for construction leaves path and
        // currentDestination untouched.
        PlayerObject player = GameManager.player;
        return GeneratePathAstar(player.GridPosX, player.GridPosY, _gridX, _gridY, _wallAllowed, false);
    }
    /// <summary>
    /// Get the last closest position towards the target point which the player can reach.
    /// </summary>
    /// <param name="_gridX"></param>
    /// <param name="_gridY"></param>
    /// <returns></returns>
    public GridPos GetLastPosition(int _gridX, int _gridY)
    {
        GridPos returnPos;
        // The current path is set aside so the probe's ConstructPath fills a fresh list rather
        // than appending to the live route.
        List<GridPos> prev = path;
        path = new List<GridPos>();
        GridPos old = new GridPos(currentDestination);
        // Walls are allowed as goals here, and ConstructPath drops a wall or enemy goal, so
        // currentDestination ends up as the last cell before it.
        if (GeneratePathAstar(GameManager.player.GridPosX, GameManager.player.GridPosY, _gridX, _gridY, true, true))
        {
            returnPos = new GridPos(currentDestination);
            // On success the previous destination and path are put back; on failure path stays as
            // the new empty list.
            currentDestination = new GridPos(old);
            path = prev;
        }
        else
        {
            returnPos = null;
        }

        return returnPos;
    }
    /// <summary>
    /// Spawns a one-off pair of fading footprints per step along the current path; unlike
    /// GeneratePath it creates new objects every call.
    /// </summary>
    public void CreateFootPrints()
    {
        if (path.Count > 0)
        {
            GridPos last = new GridPos();
            int count = 0;

            foreach (GridPos _gp in path)
            {
                // GridPos() appears to start with x at -1, which marks that no previous cell has
                // been seen yet, so the first cell only seeds last.
                if (last.x == -1)
                {
                    last = new GridPos(_gp.x, _gp.y);
                    continue;
                }

                if (last != _gp)
                {
                    Vector3 step = new Vector3(_gp.x - last.x, _gp.y - last.y, 0f);
                    Vector3 start = new Vector3(last.x, last.y, -1.5f);
                    Vector3 dir = new Vector3(_gp.x - last.x, _gp.y - last.y, 0);
                    Vector3 up = new Vector3(0.01f, -1f, 0);
                    Quaternion q = Quaternion.FromToRotation(up, dir);

                    // A diagonal step has squared length 2 and an orthogonal one 1; anything
                    // larger, such as a stairs jump, draws no prints.
                    if (step.sqrMagnitude < 2.1f)
                    {
                        // ** Feet prints
                        AnimGeneral leftFoot, rightFoot;

                        leftFoot = AnimGeneral.CreateNew(true);
                        rightFoot = AnimGeneral.CreateNew(true);

                        GameManager.gridManager.CurrentGrid.AddChild(leftFoot);
                        GameManager.gridManager.CurrentGrid.AddChild(rightFoot);

                        // Prints sit a quarter and three quarters along the step, offset by half a
                        // cell to centre them in the tile.
                        leftFoot.transform.localPosition = start + (step * 0.25f) + new Vector3(0.5f, 0.5f, 0);
                        rightFoot.transform.localPosition = start + (step * 0.75f) + new Vector3(0.5f, 0.5f, 0);

                        SpriteBase _leftPrint = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(0, 0, 16, 16), 0.5f, 0.5f);
                        SpriteBase _rightPrint = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(16, 0, 0, 16), 0.5f, 0.5f);

                        _leftPrint.SetColor(new Color(0f, 0f, 0f, 0.7f));
                        _rightPrint.SetColor(new Color(0f, 0f, 0f, 0.7f));

                        leftFoot.AddChild(_leftPrint);
                        _leftPrint.transform.localPosition = new Vector3(-0.25f, -0.25f, 0f);
                        rightFoot.AddChild(_rightPrint);
                        _rightPrint.transform.localPosition = new Vector3(-0.25f, -0.25f, 0f);

                        leftFoot.transform.rotation = q;
                        rightFoot.transform.rotation = q;

                        float leftFadeStart;
                        float rightFadeStart;
                        float fadeTime = 0.6f;

                        if (count == 0)
                        {
                            leftFoot.transform.localPosition = start + (step * 0.25f) + new Vector3(0.5f, 0.5f, 0.5f);
                            leftFadeStart = 0.001f;
                        }
                        else
                        {
                            // Fade timing grows with position along the path; for example with 8
                            // cells the third print (count 2) starts fading at 2/16 of fadeTime.
                            leftFadeStart = (count / (float)(path.Count * 2f));
                        }

                        rightFadeStart = 1f - leftFadeStart;

                        leftFoot.AddColor(new Color(0f, 0f, 0f, 0.7f), 0f);
                        leftFoot.AddColor(new Color(0f, 0f, 0f, 0.0f), leftFadeStart * fadeTime);

                        leftFoot.TimeToLive = leftFadeStart * fadeTime;
                        leftFoot.Play(fadeTime * 1.1f - (leftFadeStart * fadeTime), true);
                        count++;

                        // The right print's fade start is recomputed from the incremented count,
                        // so the earlier assignment from 1 - leftFadeStart has no effect.
                        rightFadeStart = (count / (float)(path.Count));

                        rightFoot.AddColor(new Color(0f, 0f, 0f, 0.7f), 0f);
                        rightFoot.AddColor(new Color(0f, 0f, 0f, 0.0f), rightFadeStart * fadeTime);

                        rightFoot.TimeToLive = rightFadeStart * fadeTime;
                        rightFoot.Play(fadeTime * 1.1f - (rightFadeStart * fadeTime), true);
                        count++;
                    }

                    last = _gp;
                }
            }
        }
    }

    public void GeneratePath(int gridX = -1, int gridY = -1)
    {
        GeneratePath(gridX, gridY, false);
    }


    public void GeneratePath(int gridX, int gridY, bool wallAllowed)
    {
        GridLevel current = GameManager.gridManager.CurrentGrid;
        // The destination is reset to the player's cell first so an unchanged destination
        // afterwards means no path was built.
        currentDestination = new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY);
        GridPos old = currentDestination;
        PlayerObject player = GameManager.player;
        // Clear before searching so ConstructPath never appends onto an older route.
        path.Clear();//Clear! There was a bug which made us return to a previous path location.
        isValid = GeneratePathAstar(player.GridPosX, player.GridPosY, gridX, gridY, wallAllowed, true);
        //Move all the path visualisations offscreen before drawing the new one.
        foreach (DDGameObject _dg in pathPieces)
        {
            _dg.transform.position = new Vector3(-1, -1, 5);
        }

        // Pieces are reused from the end of the list; count tracks how many are still free for
        // this path.
        int count = pathPieces.Count;


        // Only draw when the search moved the destination; on failure or a zero-length route the
        // old pieces stay offscreen.
        if (old.x != currentDestination.x || old.y != currentDestination.y)
        {
            // The player's own cell is appended so the last drawn step joins the route to the
            // player.
            path.Add(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY));

            GridPos last = new GridPos();
            foreach (GridPos _gp in path)
            {
                if (last.x == -1)
                {
                    last = new GridPos(_gp.x, _gp.y);
                    continue;
                }
                if (last != _gp)
                {
                    Vector3 step = new Vector3(_gp.x - last.x, _gp.y - last.y, 0);
                    Vector3 start = new Vector3(last.x, last.y, -1.5f);
                    Vector3 dir = new Vector3(_gp.x - last.x, _gp.y - last.y, 0);
                    Vector3 up = new Vector3(0.01f, -1, 0);
                    Quaternion q = Quaternion.FromToRotation(up, dir);

                    if (step.sqrMagnitude < 2.1f)
                    {
                        // Reuse needs two free pieces, so this branch indexes count - 2 and relies
                        // on pieces always being added in pairs.
                        if (count >= 1)
                        {
                            pathPieces[count - 1].transform.position = start + (step * 0.25f) + new Vector3(0.5f, 0.5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
                            pathPieces[count - 2].transform.position = start + (step * 0.75f) + new Vector3(0.5f, 0.5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
                            pathPieces[count - 1].transform.rotation = q;
                            pathPieces[count - 2].transform.rotation = q;
                        }
                        else
                        {// ** Feet prints
                            pathPieces.Add(DDGameObject.CreateNew(0f, 0f));
                            pathPieces.Add(DDGameObject.CreateNew(0f, 0f));

                            pathPieces[pathPieces.Count - 1].transform.position = start + (step * 0.25f) + new Vector3(0.5f, 0.5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;
                            pathPieces[pathPieces.Count - 2].transform.position = start + (step * 0.75f) + new Vector3(0.5f, 0.5f, 0) + GameManager.gridManager.CurrentGrid.transform.position;

                            SpriteBase _leftPrint = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(0, 0, 16, 16), 0.5f, 0.5f);
                            SpriteBase _rightPrint = SpriteLoader.GetSpriteLoader().CreateSprite("textures/footprint", new Vector4(16, 0, 0, 16), 0.5f, 0.5f);

                            pathPieces[pathPieces.Count - 1].AddChild(_leftPrint);
                            _leftPrint.transform.localPosition = new Vector3(-0.25f, -0.25f, 0f);
                            pathPieces[pathPieces.Count - 2].AddChild(_rightPrint);
                            _rightPrint.transform.localPosition = new Vector3(-0.25f, -0.25f, 0f);

                            pathPieces[pathPieces.Count - 1].transform.rotation = q;
                            pathPieces[pathPieces.Count - 2].transform.rotation = q;
                        }
                        // Two pieces were consumed; once count drops below 1 new pairs are created
                        // instead of reused.
                        count -= 2;
                    }

                    last = _gp;
                }
            }
        }
    }
    /// <summary>
    /// A* over revealed cells; with _constructPath false it only reports whether the goal is
    /// reachable.
    /// </summary>
    protected bool GeneratePathAstar(int _startX, int _startY, int _goalX, int _goalY, bool _wallAllowed, bool _constructPath)
    {
        GridLevel current = GameManager.gridManager.CurrentGrid;

        //check the goal terrain is revealed, and is within the level
        if (!current.InBounds(_goalX, _goalY) || !current.IsRevealed(_goalX, _goalY) || !current.InBounds(_startX, _startY))
        {
            return false;
        }

        //check some allowances based on walls or other properties
        if (current.IsWall(_goalX, _goalY))
        {
            if (!_wallAllowed)
            {
                return false;
            }
        }
        else if ((current.terrain[_goalX, _goalY].Flags & GridFlags.Passable) == 0)
        {
            return false;
        }

        GridBlock start = current.terrain[_startX, _startY];
        GridBlock goal = current.terrain[_goalX, _goalY];

        //the open list is kept sorted of the f(x) score of contained nodes, estimates are handy for guessing this.
        List<GridBlock> openList = new List<GridBlock>();
        List<GridBlock> closedList = new List<GridBlock>();
        List<GridBlock> neighbors;
        Dictionary<GridBlock, GridBlock> cameFrom = new Dictionary<GridBlock, GridBlock>();

        Dictionary<GridBlock, float> heuristicScores = new Dictionary<GridBlock, float>();
        Dictionary<GridBlock, float> costScores = new Dictionary<GridBlock, float>();

        GridBlock current2;

        costScores[start] = 0;
        heuristicScores[start] = DistanceCostEstimate(current, start, goal);

        openList.Add(start);
        // The start maps to null so ConstructPath's backward walk stops there.
        cameFrom.Add(start, null);

        while (openList.Count > 0)
        {
            // The list is kept ascending by cost plus estimate, so the front is the cheapest node.
            current2 = openList[0];
            openList.RemoveAt(0);
            closedList.Add(current2);

            if (current2 == goal)
            {
                if (_constructPath)
                {
                    ConstructPath(goal, cameFrom, _wallAllowed);
                }
                return true;
            }
            neighbors = FindNeighbors(current, current2, goal);

            foreach (GridBlock _bN in neighbors)
            {
                if (closedList.Contains(_bN))
                {
                    continue;
                }
                // Step cost reuses the estimate function, so a diagonal costs about 1.41 and an
                // orthogonal step 1, before any enemy penalties.
                float totalCost = costScores[current2] + DistanceCostEstimate(current, _bN, current2);
                float distEstimate = this.DistanceCostEstimate(current, _bN, goal);

                if (!openList.Contains(_bN))
                {
                    costScores[_bN] = totalCost;
                    heuristicScores[_bN] = distEstimate;
                    cameFrom.Add(_bN, current2);

                    SortedAdd(_bN, totalCost + distEstimate, openList, heuristicScores, costScores);
                }
                else if (totalCost < costScores[_bN])
                {
                    costScores[_bN] = totalCost;
                    cameFrom[_bN] = current2;
                    // The node is removed and reinserted so the list stays in score order after
                    // its cost drops.
                    openList.Remove(_bN);

                    SortedAdd(_bN, totalCost + distEstimate, openList, heuristicScores, costScores);
                }
            }
        }

        return false;
    }
    //run through this new path from the tip back to the start position, adding each step to our list
    protected void ConstructPath(GridBlock _lastBlock, Dictionary<GridBlock, GridBlock> _cameFrom, bool _wallAllowed)
    {
        for (GridBlock _currBlock = _lastBlock; _currBlock != null; _currBlock = _cameFrom[_currBlock])
        {
            //if the target is an enemy or a wall, stop the path before it
            if (_currBlock == _lastBlock)
            {
                if (_lastBlock.Enemy == null)
                {
                    if (!_lastBlock.IsWall)
                        path.Add(new GridPos(_currBlock.GridPos));
                }
            }
            else
            {
                path.Add(new GridPos(_currBlock.GridPos));
            }
        }
        if (path.Count > 0)
        {
            // currentDestination becomes the first stored cell, which is the goal or the cell
            // before a skipped goal.
            currentDestination = new GridPos(path[0]);
        }
    }
    //Preserves the ordering of the openList by the score of the items.
    protected void SortedAdd(GridBlock _block, float _score, List<GridBlock> _blockList, Dictionary<GridBlock, float> _distSource, Dictionary<GridBlock, float> _pathSource)
    {
        int i = 0;
        for (; i < _blockList.Count; i++)
        {
            if (_distSource[_blockList[i]] + _pathSource[_blockList[i]] >= _score)
            {
                break;
            }
        }
        _blockList.Insert(i, _block);
    }
    //immediate reachable neighbours, pass in the goal to process items properly
    protected List<GridBlock> FindNeighbors(GridLevel _currentGrid, GridBlock _block, GridBlock _goal)
    {
        List<GridBlock> neighbors = new List<GridBlock>();

        for (int x = _block.GridPos.x - 1; x <= _block.GridPos.x + 1; x++)
        {
            for (int y = _block.GridPos.y - 1; y <= _block.GridPos.y + 1; y++)
            {
                //ignore the current point
                if (x == _block.GridPos.x && y == _block.GridPos.y)
                {
                    continue;
                }
                //only work with accessible neighbors, allow the goal through as a special case as the land may be mildly inaccessible (stairs, enemies, walls etc.)
                if (_currentGrid.InBounds(x, y) && _currentGrid.IsRevealed(x, y))
                {
                    // The goal is let through even when it holds an enemy, a wall or lacks
                    // Passable, so the search can end on it.
                    if (!_currentGrid.IsEnemy(x, y) && !_currentGrid.IsWall(x, y) && (_currentGrid.terrain[x, y].Flags & GridFlags.Passable) != 0 || _currentGrid.terrain[x, y] == _goal)
                    {
                        neighbors.Add(_currentGrid.terrain[x, y]);
                    }
                }

            }
        }

        //stairs aren't contiguous, if there's a stair case here, add the destination as a neighbor
        if (_block.Items.Count > 0)
        {
            foreach (PickupBase _pb in _block.Items)
            {
                DungeonStairsInteraction _stairs = _pb as DungeonStairsInteraction;

                if (_stairs != null)
                {
                    if (_stairs.destination == _currentGrid)
                    {
                        GridBlock stairsDest = _currentGrid.terrain[_stairs.destPos.x, _stairs.destPos.y];
                        //don't check against itself if it's got a stairs
                        if (_block != stairsDest)
                        {
                            neighbors.Add(stairsDest);
                        }
                    }
                }
            }
        }

        return neighbors;
    }
    //this special part of gradient function is added to make obstacles slightly less appealing, and those around the goal
    protected float DistanceCostEstimate(GridLevel _gridLevel, GridBlock _currentNode, GridBlock _goal)
    {
        if (_currentNode == _goal)
        {
            return 0;
        }

        float result;

        Vector2 differential = new Vector2((_goal.Position.x - _currentNode.Position.x), (_goal.Position.y - _currentNode.Position.y));
        result = differential.magnitude;




        //if the goal square is an enemy, railroad gradient
        if (result < 1.5f && _goal.Enemy != null)
        {

            int adjFlailers = 0;
            //add cost for each square around this node that isn't fully revealed
            for (int _x = _currentNode.GridPos.x - 1; _x <= _currentNode.GridPos.x + 1; _x++)
            {
                for (int _y = _currentNode.GridPos.y - 1; _y <= _currentNode.GridPos.y + 1; _y++)
                {
                    if (_gridLevel.InBounds(_x, _y))
                    {
                        GridBlock _gb = _gridLevel.terrain[_x, _y];
                        // Each adjacent cell with RevealLevel below 2 adds 2 to the cost, so a
                        // cell next to three such cells costs 6 more.
                        if (_gb.RevealLevel < 2)
                        {
                            adjFlailers++;
                        }
                    }
                }
            }

            result += adjFlailers * 2f;

            bool sanguine = GameManager.player.Effects.CheckEffect(typeof(SanguineEffect));

            // A player at full health is treated as not having the effect, so blood is not
            // penalised then.
            if (sanguine && GameManager.player.Health >= GameManager.player.HealthMax)
            {
                sanguine = false;
            }


            foreach (PickupBase _pickup in _currentNode.Items)
            {
                AcidBloodPickup _acidBlood = _pickup as AcidBloodPickup;
                if (_acidBlood != null)
                {
                    result += 4f;
                }

                if (sanguine)
                {
                    BloodPickup _bp = _pickup as BloodPickup;
                    if (_bp != null)
                    {
                        result += 3.5f;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// True when every in-bounds cell in the 3 by 3 block around the position is revealed; edges of
    /// the grid count as explored.
    /// </summary>
    private bool isFullyExplored(GridLevel _currentGrid, int _gridX, int _gridY)
    {
        bool result = true;

        for (int _x = _gridX - 1; _x < _gridX + 2; _x++)
        {
            for (int _y = _gridY - 1; _y < _gridY + 2; _y++)
            {
                if (_currentGrid.InBounds(_x, _y))
                {
                    if (!_currentGrid.IsRevealed(_x, _y))
                    {
                        result = false;
                    }
                }
            }
        }

        return result;
    }
    /// <summary>
    /// Blood on the player's own cell is ignored.
    /// </summary>
    private bool BloodCheck(GridLevel _currentGrid, int _gridX, int _gridY)
    {
        bool isBlooded = false;
        foreach (PickupBase _pb in _currentGrid.GetPickupList(_gridX, _gridY))
        {
            if (_pb is BloodPickup)
            {
                isBlooded = true;
            }
            if (_pb is AcidBloodPickup)
            {
                isBlooded = true;
            }
        }
        if (GameManager.player.GridPosX == _gridX &&
            GameManager.player.GridPosY == _gridY)
        {
            isBlooded = false;
        }
        return isBlooded;
    }
    /// <summary>
    /// Picks the neighbour with the lowest positive numGrid value not above pathStep; values of 999
    /// or more are never chosen. The whole scan repeats when a fully explored cell was found while
    /// still caring about face reveals.
    /// </summary>
    public GridPos FindBestNeighbor(GridLevel _currentGrid, int _gridX, int _gridY, int[,] numGrid, ref int pathStep, bool _careFaceReveals)
    {
        GridPos bestNeighbor = new GridPos();
        bool moveSet = false;
        // A candidate must not exceed the current step value, so each move goes down the step grid
        // toward its low end.
        int lowestVal = pathStep;
        bool careFaceReveals = _careFaceReveals;
        bool prioritizeDryFaceReveals = true;
        bool doAnotherFaceCheck = true;
        while (doAnotherFaceCheck)
        {
            bestNeighbor = new GridPos();
            prioritizeDryFaceReveals = true;
            lowestVal = pathStep;
            moveSet = false;
            doAnotherFaceCheck = false;
            for (int x = _gridX - 1; x <= _gridX + 1; x++)
            {
                for (int y = _gridY - 1; y <= _gridY + 1; y++)
                {
                    GridPos bn = new GridPos(x, y);
                    if (!_currentGrid.IsEnemy(x, y) && _currentGrid.InBounds(bn))
                    {
                        //if we aren't face revealing OR we are face revealing and already did a face reveal check against current space, continue on and find how we can get there face revealing
                        //if we are doing a face reveal and we are going to a fully explored space, prioritize that over every other thing except walls and enemies
                        if ((!_careFaceReveals || careFaceReveals || isFullyExplored(_currentGrid, x, y)))
                        {
                            //we know this space is in bounds, not an enemy, not a wall
                            if (numGrid[x, y] < 999)
                            {
                                // if the space isn't 999, it's revealed, in bounds, and not occupied by anything nefarious, it's potentially open to being selected
                                if (numGrid[x, y] <= lowestVal || careFaceReveals && isFullyExplored(_currentGrid, x, y))
                                {
                                    //if this space has no blood and dry face reveals can still happen, or there is blood or dry face reveals have been knocked out, do more detailed analysis against the value of this space
                                    if (!BloodCheck(_currentGrid, x, y) || prioritizeDryFaceReveals || careFaceReveals)
                                    {
                                        if (numGrid[x, y] > 0 && _currentGrid.IsRevealed(x, y))
                                        {
                                            lowestVal = numGrid[x, y];
                                            bestNeighbor = new GridPos(x, y);
                                            //by letting it move here even if we're not interested in face reveals, we get stuck doing face reveals and then having to do another pass without revealing, needs to be done once more than normal
                                            if (isFullyExplored(_currentGrid, x, y) && careFaceReveals)
                                            {
                                                careFaceReveals = false;
                                                doAnotherFaceCheck = true;
                                            }
                                            if (!BloodCheck(_currentGrid, x, y))
                                            {
                                                if (isFullyExplored(_currentGrid, x, y) || careFaceReveals)
                                                {
                                                    prioritizeDryFaceReveals = false;
                                                }
                                            }
                                            moveSet = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // The same cell and the column and row through the centre are checked again after the
            // full 3 by 3 scan, so orthogonal cells win ties because later equal values replace
            // earlier ones.
            for (int y = _gridY - 1; y <= _gridY + 1; y++)
            {
                GridPos bn = new GridPos(_gridX, y);
                // The explicit y range check runs before InBounds so numGrid is never indexed
                // outside the grid.
                if (!_currentGrid.IsEnemy(_gridX, y) && y >= 0 && y < _currentGrid.yBlocks && _currentGrid.InBounds(bn))
                {
                    if ((!_careFaceReveals || careFaceReveals || isFullyExplored(_currentGrid, _gridX, y)))
                    {
                        if (numGrid[_gridX, y] < 999)
                        {
                            // if the space isn't 999, it's revealed, in bounds, and not occupied by anything nefarious, it's potentially open to being selected
                            if (numGrid[_gridX, y] <= lowestVal || careFaceReveals && isFullyExplored(_currentGrid, _gridX, y))
                            {
                                //if this space has no blood and dry face reveals can still happen, or there is blood or dry face reveals have been knocked out, do more detailed analysis against the value of this space
                                if (!BloodCheck(_currentGrid, _gridX, y) || prioritizeDryFaceReveals || careFaceReveals)
                                {
                                    if (numGrid[_gridX, y] > 0 && _currentGrid.IsRevealed(_gridX, y))
                                    {
                                        lowestVal = numGrid[_gridX, y];
                                        bestNeighbor = new GridPos(_gridX, y);
                                        //by letting it move here even if we're not interested in face reveals, we get stuck doing face reveals and then having to do another pass without revealing, needs to be done once more than normal
                                        if (isFullyExplored(_currentGrid, _gridX, y) && careFaceReveals)
                                        {
                                            careFaceReveals = false;
                                            doAnotherFaceCheck = true;
                                        }
                                        if (!BloodCheck(_currentGrid, _gridX, y))
                                        {
                                            if (isFullyExplored(_currentGrid, _gridX, y) || careFaceReveals)
                                            {
                                                prioritizeDryFaceReveals = false;
                                            }
                                        }
                                        moveSet = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            for (int x = _gridX - 1; x <= _gridX + 1; x++)
            {
                GridPos bn = new GridPos(x, _gridY);
                if (!_currentGrid.IsEnemy(x, _gridY) && x >= 0 && x < _currentGrid.xBlocks && _currentGrid.InBounds(bn))
                {
                    if ((!_careFaceReveals || careFaceReveals || isFullyExplored(_currentGrid, x, _gridY)))
                    {
                        if (numGrid[x, _gridY] < 999)
                        {
                            // if the space isn't 999, it's revealed, in bounds, and not occupied by anything nefarious, it's potentially open to being selected
                            if (numGrid[x, _gridY] <= lowestVal || careFaceReveals && isFullyExplored(_currentGrid, x, _gridY))
                            {
                                //if this space has no blood and dry face reveals can still happen, or there is blood or dry face reveals have been knocked out, do more detailed analysis against the value of this space
                                if (!BloodCheck(_currentGrid, x, _gridY) || prioritizeDryFaceReveals || careFaceReveals)
                                {
                                    if (numGrid[x, _gridY] > 0 && _currentGrid.IsRevealed(x, _gridY))
                                    {
                                        lowestVal = numGrid[x, _gridY];
                                        bestNeighbor = new GridPos(x, _gridY);
                                        //by letting it move here even if we're not interested in face reveals, we get stuck doing face reveals and then having to do another pass without revealing, needs to be done once more than normal
                                        if (isFullyExplored(_currentGrid, x, _gridY) && careFaceReveals)
                                        {
                                            careFaceReveals = false;
                                            doAnotherFaceCheck = true;
                                        }
                                        if (!BloodCheck(_currentGrid, x, _gridY))
                                        {
                                            if (isFullyExplored(_currentGrid, x, _gridY) || careFaceReveals)
                                            {
                                                prioritizeDryFaceReveals = false;
                                            }
                                        }
                                        moveSet = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // With no neighbour chosen, stairs on this cell are tried if their destination holds the
        // next step value; pathStep is then moved on by one through the ref parameter.
        if (!moveSet)
        {
            foreach (PickupBase _pb in _currentGrid.GetPickupList(_gridX, _gridY)) //gets arsed after the flail guy switch if we don't do it again
            {
                DungeonStairsInteraction _stairs = _pb as DungeonStairsInteraction;
                if (_stairs != null && _stairs.destination == _currentGrid)
                {
                    if (numGrid[_stairs.destPos.x, _stairs.destPos.y] == pathStep + 1)
                    {
                        bestNeighbor = new GridPos(_stairs.destPos.x, _stairs.destPos.y);
                        pathStep ++;
                    }
                }
            }
        }
        return bestNeighbor;
    }
}
