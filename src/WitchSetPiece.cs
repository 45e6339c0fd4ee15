/*
 * Builds a fixed witch set-piece level from WitchSetPieceGenerator with the ice-cave tileset. It
 * then fills the level with a quest trigger and 42 plant spawns at fixed grid cells, five of which
 * carry a WitchIngredient01Item. Every spawn is queued as an event on myGrid, and
 * base.FinalisePickups runs only after all of them are queued.
 */
using UnityEngine;

public class WitchSetPiece : DungeonBuilderBase {
	
	public WitchSetPiece() : base() {}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		BuildLevel(_gridManager, new WitchSetPieceGenerator(), new IceCaveTileset(), _isRoot );
	}	
		
	protected override void FinalisePickups() {
		TextManager txt = TextManager.getTextManager();
	

		// Queues a QuestTriggerSpawnEvent at cell (2,6), passing FindWitchEvent and the
		// quest-marker texture as its arguments.
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{typeof(FindWitchEvent), "textures/QuestMarker"}, new GridPos(2,6));

		// First group: seven plants across x 3 to 7 and y 1 to 8. The ManaBurnPlant at (7,8)
		// carries an ingredient.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 1, myGrid, new GridPos(3,5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(5,4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(5,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(6,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7,6)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(7,8), new WitchIngredient01Item()));

		// Second group, spread over x 4 to 7 and y 10 to 13, with the ingredient on the
		// PoisonPlant at (5,13).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(4,10)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(5,13), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(6,12)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(7,12)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(6,11)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7,11)));

		// Four PoisonPlants at the corners of the 3x3 square around (10,10) surround the
		// ingredient-carrying AcidPlant at its centre. A single Plant sits apart at (10,6).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9,11)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11,11)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9,9)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11,9)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(10,10), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(10,6)));

		// The next four rows fill a block at x 9 to 14, y 1 to 4, with row 4 starting at x 10,
		// mixing plant types. Ingredients are on the ErodePlant at (12,2) and the PoisonPlant at
		// (12,4).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(10,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(11,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(12,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(13,1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(14,1)));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(9,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(10,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(11,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(12,2), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(13,2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(14,2)));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(9,3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(10,3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11,3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(12,3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(13,3)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(14,3)));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(10,4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(11,4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(12,4), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(13,4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(14,4)));

	

		// Called last, after every spawn above has been queued.
		base.FinalisePickups();
	}

	
}
