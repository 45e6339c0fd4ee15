/*
 * Secret set piece: a 10 by 10 EarthmotherGenerator grid on DungeonDampTileset, revealed after
 * building. FinalisePickups places the quest trigger and Earthmother altar at (0,0). It then fills
 * the other 98 cells, all except (0,0) and (9,9), with randomly picked types, spawning
 * EarthmotherGuardian with 9 and plants with 11.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GodsEarthmotherSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsEarthmotherSetPiece() 
	{
		isSecret = true;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new EarthmotherGenerator(10,10), new DungeonDampTileset(), _isRoot);
		RevealGrid();
	}
	
	private Type PickPlant()
	{
		List<Type> typeArray = new List<Type>();
		typeArray.Add(typeof(Plant));
		typeArray.Add(typeof(PoisonPlant));
		typeArray.Add(typeof(ManaBurnPlant));
		typeArray.Add(typeof(BarbPlant));
		typeArray.Add(typeof(ErodePlant));
		typeArray.Add(typeof(AcidPlant));
		typeArray.Add(typeof(EarthmotherGuardian));
		// The integer overload of Random.Range excludes its upper bound, so indexes 0 to 6 are
		// equally likely and each of the seven types has about a one-in-seven chance.
		return typeArray[UnityEngine.Random.Range (0,typeArray.Count)];
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindEarthmotherEvent), "textures/Blank" }, new GridPos(0,0));
		AddItemEvent(typeof(AltarSpawnEvent), new object[]{ new GodEarthmother()}, new GridPos(0,0));

		// These loop bounds match the 10 by 10 size passed to EarthmotherGenerator in Build; the
		// two must change together.
		for(int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 10; y++)
			{
				if (x == 0 && y == 0)
					continue;
				if (x == 9 && y == 9)
					continue;
				Type newType = PickPlant();
				if (newType == typeof(EarthmotherGuardian))
				{
					EventManager.AddEvent(new EnemySpawnEvent(newType, 9, myGrid, new GridPos(x,y), null));
				}
				else
				{
					EventManager.AddEvent(new EnemySpawnEvent(newType, 11, myGrid, new GridPos(x,y), null));
				}
			}
		}
		base.FinalisePickups ();
	}
	#endregion
}
