/*
 * Builds a second witch set piece and reveals its whole grid. It then spawns a guard, a 3x4 field
 * of randomly chosen plants, and 18 AcidPlants on the root dungeon's grid, six of which carry a
 * WitchIngredient01Item.
 */
using UnityEngine;
using System.Collections.Generic;

public class WitchSetPiece02 : DungeonBuilderBase {
	
	public WitchSetPiece02() : base() {}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		BuildLevel(_gridManager, new WitchSetPieceGenerator02(), new IceCaveTileset(), _isRoot );
		RevealGrid();
	}	
		
	System.Type PickPlant() {
		List<System.Type> list = new List<System.Type>();
		list.Add(typeof(Plant));
		list.Add(typeof(ManaBurnPlant));
		list.Add(typeof(ErodePlant));
		list.Add(typeof(PoisonPlant));
		list.Add(typeof(AcidPlant));
		list.Add(typeof(BarbPlant));
		list.Add(typeof(BloodPlant2));
		// Random.Range with ints excludes the upper bound, so each of the seven types is equally
		// likely.
		return list[Random.Range(0, list.Count)];
	}

	protected override void FinalisePickups() {
		TextManager txt = TextManager.getTextManager();


		//Guard
		EventManager.AddEvent(new EnemySpawnEvent(typeof(WitchFindPacifist), 11, myGrid, new GridPos(3,8)));

		//Plants
		for(int x = 8; x < 11; x++) {
			// x runs 8 to 10 and y runs 7 to 10, giving 12 plant cells, each with a fresh random
			// type.
			for(int y = 7; y < 11; y++) {
				EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11, myGrid,new GridPos(x,y)));
			}
		}

		GridLevel rootGrid = GameManager.gridManager.RootDungeon.MyGrid;

		// Six passes of three spawns each. These go to the root dungeon's grid, not myGrid, each
		// with a default-constructed GridPos.
		for(int i = 0; i < 6; i++) {
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, rootGrid, new GridPos(), new WitchIngredient01Item()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, rootGrid, new GridPos()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, rootGrid, new GridPos()));
		}

		base.FinalisePickups();
	}
}
