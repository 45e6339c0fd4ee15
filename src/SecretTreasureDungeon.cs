/*
 * Builds a dungeon level from a treasure-room generator and the necro tileset, then seeds it with
 * gold pickups. Build passes both objects and the root flag to the shared BuildLevel routine.
 * FinalisePickups queues twenty gold spawn events on fixed cells before the base class finishes
 * the pickup pass.
 */
using UnityEngine;


public class SecretTreasureDungeon : DungeonBuilderBase
{
	public SecretTreasureDungeon()
		:base()
	{
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		// A new generator and tileset are created on every call, so nothing is shared between
		// builds.
		BuildLevel( _gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot );
	}

	protected override void FinalisePickups()
	{
		TextManager textMan = TextManager.getTextManager();

		// Each event spawns gold with argument 2 on a cell with coordinates 0 to 4. Together they
		// fill a five-by-five block except its four corners and the centre (2, 2): rows of 3, 5,
		// 4, 5 and 3 cells give twenty events.
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 1, 0 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 2, 0 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 3, 0 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 0, 1 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 1, 1 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 2, 1 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 3, 1 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 4, 1 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 0, 2 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 1, 2 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 3, 2 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 4, 2 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 0, 3 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 1, 3 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 2, 3 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 3, 3 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 4, 3 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 1, 4 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 2, 4 ) );
		AddItemEvent( typeof(GoldSpawnEvent), new object[] { 2 }, new GridPos( 3, 4 ) );

		// Runs after all twenty events have been queued.
		base.FinalisePickups();
	}
}
