using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Hidden set piece of the halfling quest: a cave island with the lost halfling in it.
/// </summary>
[Serializable()]
public class HalflingSetPiece : DungeonBuilderBase
{
    public HalflingSetPiece() : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new IslandGenerator(13, 13, 3, 5, true, false, 0, true), new ForestTileset(), _isRoot);

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        //create enemy
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingFindPacifist), 1, myGrid, new GridPos(0, 0)));

        base.FinalisePickups();
    }
}
