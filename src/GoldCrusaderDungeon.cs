/*
 * Builds the gold crusader dungeon. It sets enemy bounds and toughness 0.9, sets boss level 10 and
 * builds a standard 20x20 level with GoldCrusaderHandler registered. PlaceEnemies scatters extra
 * crusader bosses before base placement, shops are suppressed and gold pickups are stripped.
 */
using System.Collections.Generic;

public class GoldCrusaderDungeon : DungeonBuilderBase
{

    public GoldCrusaderDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.25f;

        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossLevel = 10;
        // Appended rather than cleared first, so any bosses the base constructor listed stay in
        // the list.
        bossTypeList.Add(typeof(GoldCrusaderBoss));

        introSongList.Clear();
        introSongList.Add("NagaIntro_2");
        normalSongList.Clear();
        normalSongList.Add("NagaLoop_2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 4,false), new DungeonDampTileset(), _isRoot);
        EventManager.AddHandler(new GoldCrusaderHandler());

    }


    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Spawns nine crusader bosses at levels 1 through 9, each on a random clear tile that is
        // flagged occupied first.
        for (int i = 1; i < 10; i++)
        {
            GridPos position = myGrid.GetRandomClearGridPos();
            myGrid.SetGridFlags(position, myGrid.GetGridFlags(position) | GridFlags.Occupied);

            EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldCrusaderBoss), i, myGrid, position, null));
        }
        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        // Leaves only Pactmaker in the pool; no altar event is queued here.
        godTypeList.Clear();
        godTypeList.Add(typeof(GodPactmaker));
    }

    public override void PlaceShops()
    {
        //restrict shops from occuring in this dungeon
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();
        // Matches are gathered first and removed in a second pass, so itemList is not changed
        // while it is being enumerated.
        List<SpawnPickupEventBase> goldToRemove = new List<SpawnPickupEventBase>();
        foreach (SpawnPickupEventBase item in itemList)
        {
            if (item.GetType() == typeof(GoldSpawnEvent))
            {
                goldToRemove.Add(item);
            }
        }
        foreach (SpawnPickupEventBase item in goldToRemove)
        {
            itemList.Remove(item);
        }
    }
}
