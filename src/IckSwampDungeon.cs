/*
 * Sets up a hard swamp dungeon. The constructor sets regions, toughness, songs and a naga boss.
 * Build swaps in the swamp enemy list, adds a random boss type and generates the level, and
 * PlaceEnemies scatters plants after the base placement.
 */
using UnityEngine;

/// <summary>
/// The swamp dungeon, seeded with plants.
/// </summary>
public class IckSwampDungeon : DungeonBuilderBase
{
	public IckSwampDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));

		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.4f;

		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;

		bossLevel = 10;
        bossTypeList.Add(typeof(NagaBoss));

		addRandom = true;
		difficultyRating = Difficulty.Hard;
        
		introSongList.Clear();
		introSongList.Add("SwampIntro");

		normalSongList.Clear();
		normalSongList.Add("SwampLoop");

	}

	public override void Build(GridManager _gridManager, bool _isRoot)
    {

		base.Build(_gridManager, _isRoot);

		// The list is refilled after base.Build, replacing what the base left. SwampWarlock fills
		// two of the seven entries.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(Wraith));

		TrimEnemiesSelectively();

		// Integer Random.Range excludes the upper bound, so selector runs from 0 to Count-1, and
		// BossTypes must hold at least one type.
		int selector = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
        bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[selector]);

		base.BuildLevel(_gridManager, new SwampGenerator02(20, 20, 20, 2, 5, true), new SwampTileset(), _isRoot);

	}

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        base.PlaceEnemies(_placeWeight, _upperBound);

        //place some plants
		int numPlants = 180;
		// Keeps 80 dirt cells free. With 200 dirt cells, 260 exceeds 200, so numPlants becomes
		// 120; below 80 dirt cells no plants are placed.
		if (numPlants + 80 > myGrid.CountDirt())
		{
			numPlants = myGrid.CountDirt() - 80;
		}

        //would probably be easier just to make a master list of all plants, but that's more work than lazy me wants to do
		System.Collections.Generic.List<System.Type> plantTypes = new System.Collections.Generic.List<System.Type>();
		for (int i = 0; i < 15; i++)
        {
            plantTypes.Add(typeof(Plant));
            plantTypes.Add(typeof(ErodePlant));
            plantTypes.Add(typeof(PoisonPlant));
            plantTypes.Add(typeof(BarbPlant));
			plantTypes.Add(typeof(ManaBurnPlant));
			plantTypes.Add(typeof(AcidPlant));
        }

        // The pool holds 93 entries, so each spoon plant has a 1 in 93 chance per pick.
        plantTypes.Add(typeof(ManaBurnSpoonPlant));
        plantTypes.Add(typeof(PoisonSpoonPlant));
        plantTypes.Add(typeof(AcidSpoonPlant));

        while (numPlants > 0)
        {
			numPlants--;
			GridPos gP = myGrid.GetRandomClearGridPos();
            myGrid.SetGridFlags(gP, myGrid.GetGridFlags(gP) | GridFlags.Occupied);

            int selector = UnityEngine.Random.Range(0, plantTypes.Count);
			EventManager.AddEvent(new EnemySpawnEvent(plantTypes[selector], 11, myGrid, gP, null));
		}
    }
}
