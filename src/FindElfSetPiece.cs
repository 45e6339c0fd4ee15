/*
 * Builds the elf set piece as an island level with the swamp tileset, reveals it, and spawns the
 * elf at level 1 on cell (0,0) when pickups are finalised.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindElfSetPiece : DungeonBuilderBase
{
    public FindElfSetPiece() : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The generator arguments match the dwarf set piece; only the tileset differs.
        base.BuildLevel(_gridManager, new IslandGenerator(13, 13, 3, 5, true, false, 0, true), new SwampTileset(), _isRoot);

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        //create enemy
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ElfFindPacifist), 1, myGrid, new GridPos(0, 0)));

        base.FinalisePickups();
    }
}
