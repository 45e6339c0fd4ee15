using System;

/// <summary>
/// Forest dungeon with a druid boss and goat and golem enemies at base toughness.
/// </summary>
public class WarriorGatewayDungeon : DungeonBuilderBase
{

    public WarriorGatewayDungeon() : base()
    {
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(ForestRegion01));
        regionPool.Add(typeof(ForestRegion02));

        // Equal bounds keep the enemy count factor fixed at 0.5.
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        bossTypeList.Add(typeof(DruidBoss));

        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;

        introSongList.Clear();
        introSongList.Add("JungleIntro");	//	Intro/loop version of the song for this area. Intro is played once upon entry, then the looping version loops.

        normalSongList.Clear();
        normalSongList.Add("JungleLoop");	//	Looping version of the song for this area.
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Added after base.Build so they join the list before it is trimmed.
        enemyTypeList.Add( typeof(Goat) );
        enemyTypeList.Add( typeof(Golem) );

        TrimEnemiesSelectively();

        // Set when GodTaurog is among the dungeon gods, but the flag is not read after this loop.
        bool implementHordeContingency = false;
        foreach (Type t in godTypeList)
        {
            if (t == typeof(GodTaurog))
            {
                implementHordeContingency = true;
            }
        }
        
        BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 3, 20, true), new ForestTileset(), _isRoot);
        
        // The druid handler is registered after the level is built.
        EventManager.AddHandler(new DruidDungeonHandler());
    }
}
