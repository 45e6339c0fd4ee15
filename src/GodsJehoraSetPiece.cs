/*
 * Builds a JehoraLabyrinthGenerator level on CaveTileset, queues a JehoraDungeonEvent for the grid
 * and reveals it. FinalisePickups puts the Jehora altar and quest trigger at (9,9). It then spawns
 * a JehoraGuardian with 10 on every cell whose coordinates are both odd, from 1 to 9, except (1,1)
 * and (9,9): 25 cells minus 2 gives 23 guardians.
 */
using UnityEngine;

public class GodsJehoraSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsJehoraSetPiece() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new JehoraLabyrinthGenerator(false), new CaveTileset(), _isRoot);
		EventManager.AddEvent(new JehoraDungeonEvent(myGrid));
		RevealGrid();
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(AltarSpawnEvent), new object[]{ new GodJehoraJeheyu()}, new GridPos(9,9));
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindJehoraEvent), "textures/Blank" }, new GridPos(9,9));
		
		for(int x = 1; x < 10; x += 2)
		{
			for (int y = 1; y < 10; y += 2)
			{
				if (x == 1 && y == 1)
					continue;
				if (x == 9 && y == 9)
					continue;
				EventManager.AddEvent(new EnemySpawnEvent(typeof(JehoraGuardian), 10, myGrid, new GridPos(x,y), null));
			}
		}
		base.FinalisePickups ();
	}
	#endregion
}
