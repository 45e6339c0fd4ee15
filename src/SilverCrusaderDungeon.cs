/*
 * Builds one forest labyrinth level with a fixed boss and a fixed set of regular enemies, then
 * scatters many plant enemies over it. The constructor clears the inherited region pools and sets
 * the boss, songs and toughness. Build picks the enemy types and generator and clears the
 * value-dungeon flag. PlaceEnemies runs the base placement first, then plants on clear cells,
 * ending with one of each salve plant. PlaceAltars only narrows the god list to one type and does
 * not call the base method.
 */
using System;
using System.Collections.Generic;

public class SilverCrusaderDungeon : DungeonBuilderBase
{
	public SilverCrusaderDungeon()
	{
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;
		
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverCrusaderBoss));
		
		regionPool.Clear();
		secretRegionPool.Clear();	
		
		introSongList.Clear();
		introSongList.Add("JungleIntro");
		
		normalSongList.Clear();
		normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(AcidBlob));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Wraith));
		
		BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 0, 40, true), new ForestTileset(), _isRoot);
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		base.PlaceEnemies(_placeWeight, _upperBound);
		
		int plantCount = 180;
		
		// Keeps at least 80 dirt cells without plants: with 200 dirt cells the count falls from
		// 180 to 120. Below 80 dirt cells the count goes negative and the loop places nothing.
		if (plantCount + 80 > myGrid.CountDirt())
		{
			plantCount = myGrid.CountDirt() - 80;
		}
		
		List<Type> plants = new List<Type>();

        // Weighted pool of 15 nine-entry blocks, 135 entries. Erode, poison, mana-burn and acid
        // plants appear twice per block and barb plants once. The two salve plants take the last
        // two indices.
        for (int i = 0; i < 15; i++)
        {
            plants.Add(typeof(ErodePlant));
            plants.Add(typeof(PoisonPlant));
            plants.Add(typeof(BarbPlant));
            plants.Add(typeof(ManaBurnPlant));
            plants.Add(typeof(AcidPlant));
            plants.Add(typeof(ErodePlant));
            plants.Add(typeof(PoisonPlant));
            plants.Add(typeof(ManaBurnPlant));
            plants.Add(typeof(AcidPlant));
        }
        plants.Add(typeof(ManaBurnSalvePlant));
        plants.Add(typeof(ErodeSalvePlant));
		
		while (plantCount > 0)
		{
			plantCount--;

			GridPos itemArea = myGrid.GetRandomClearGridPos();
			myGrid.SetGridFlags(itemArea, myGrid.GetGridFlags(itemArea) | GridFlags.Occupied);

			// The int overload of Random.Range excludes its upper bound, so with 137 entries the
			// pick is 0 to 134 and never a salve. After the decrement, the second-to-last pass
			// forces index 136 (ErodeSalvePlant) and the last pass forces 135
			// (ManaBurnSalvePlant).
			int plantType = UnityEngine.Random.Range(0, plants.Count - 2);
			if (plantCount == 1)
			{
				plantType = plants.Count - 1;
			}
			if (plantCount == 0)
			{
				plantType = plants.Count - 2;
			}

			// Every plant spawns at level 11.
			EventManager.AddEvent(new EnemySpawnEvent(plants[plantType], 11, myGrid, itemArea));
		}
	}

	protected override void PlaceAltars() 
	{
		godTypeList.Clear();
		godTypeList.Add(typeof(GodPactmaker));
	}
}
