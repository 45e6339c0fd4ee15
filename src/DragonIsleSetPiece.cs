/*
 * Builds the fixed Dragon Isle level from DragonIsleGenerator with a DeepCaveTileset and toughness
 * 1.0, then queues its boss, guards and elites at set cells.
 */
using UnityEngine;

public class DragonIsleSetPiece : DungeonBuilderBase {
	public DragonIsleSetPiece() : base() {
		enemyHealthToughness = 1.0f;
		enemyDamageToughness = 1.0f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		// Goes straight to BuildLevel with the fixed generator, without calling base.Build first.
		base.BuildLevel(_gridManager, new DragonIsleGenerator(), new DeepCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups() {
		// Spawn cells match the generator's layout: the boss at the room centre, guards on the
		// start strip and the corridor, elites nearest the room. Base pickups are finalised only
		// after these spawns are queued.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonIsleBoss), 10, myGrid, new GridPos(3,3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(2,17), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(4,17), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(3,14), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnGuard), 9, myGrid, new GridPos(3,11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 9, myGrid, new GridPos(3,8), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 9, myGrid, new GridPos(3,5), null));
		base.FinalisePickups();
	}
}
