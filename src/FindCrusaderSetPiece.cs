/*
 * Builds the crusader set piece: a generated dark-forest level that is revealed at once. When
 * pickups are finalised, the crusader is spawned at level 1 on cell (6,4). Nine altars, one for
 * each listed god, are queued at fixed cells before the base class finishes.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindCrusaderSetPiece : DungeonBuilderBase
{
    public FindCrusaderSetPiece() : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Level layout comes from CrusaderSetPieceGenerator and the look from DarkForestTileset.
        base.BuildLevel(_gridManager, new CrusaderSetPieceGenerator(), new DarkForestTileset(), _isRoot);

        // The whole grid is revealed right after building.
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        //create enemy
        EventManager.AddEvent(new EnemySpawnEvent(typeof(CrusaderFindPacifist), 1, myGrid, new GridPos(6, 4)));

        // Each altar is queued through AddItemEvent with a new god instance and a fixed cell; the
        // nine cells ring the crusader's position at (6,4).
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodGlowingGuardian() }, new GridPos(2, 5));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() }, new GridPos(1, 3));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodBinlor() }, new GridPos(2, 1));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() }, new GridPos(4, 1));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() }, new GridPos(6, 1));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTikkiTooki() }, new GridPos(8, 1));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTaurog() }, new GridPos(10, 1));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodDracul() }, new GridPos(11, 3));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() }, new GridPos(10, 5));

        // Runs after the spawns and altars are queued.
        base.FinalisePickups();
    }
}
