/// <summary>
/// Builds a fixed 12 by 12 level from GoldFighterGenerator, with no altars, no shops and no
/// normally placed enemies. It registers a GoldFighterHandler that spawns the enemies instead,
/// gives the player a PlatemailItem, and drops four items on the grid corners.
/// </summary>
public class GoldFighterDungeon : DungeonBuilderBase
{
    public GoldFighterDungeon()
    {
        this.enemyHealthToughness = 0.9f;
        this.enemyDamageToughness = 0.9f;

        this.bossTypeList.Add(typeof(MeatManBoss));
        this.bossTypeList.Add(typeof(GolemBoss));

        this.trophyDrops = false;

        introSongList.Clear();
        introSongList.Add("StarterIntro");
        normalSongList.Clear();
        normalSongList.Add("StarterLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        this.enemyTypeList.Clear();
		base.BuildLevel(_gridManager, new GoldFighterGenerator(), new DungeonPainTileset(), _isRoot);
        // Every cell is then partially concealed, and only the passable cells inside columns and
        // rows 2 to 9 are revealed. In the generator's layout that band holds the whole passable
        // interior, so the corner item cells and the surrounding wall ring start hidden.
        RevealGrid();
        for (int i = 0; i < 12; i++)
		{
			for (int j = 0; j < 12; j++)
			{
				myGrid.PartiallyConcealGrid(i, j);
			}
		}
		for (int k = 2; k < 10; k++)
		{
			for (int l = 2; l < 10; l++)
			{
				if (myGrid.IsPassable(k, l))
				{
					myGrid.RevealGrid(k, l);
				}
			}
		}
		EventManager.AddHandler(new GoldFighterHandler(myGrid));
		InventoryItem invItem = new PlatemailItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), invItem));
	}

	protected override void PlaceAltars()
	{
	}

	public override void PlaceShops()
	{
	}

	public override void PopulatePickups()
	{
		// The four positions are the grid's corners, which are the only passable cells of the
		// generator's outer ring.
		base.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(WhistleItem))
		}, new GridPos(0, 0));
		base.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(BearMaceItem))
		}, new GridPos(11, 11));
		base.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(SwordItem))
		}, new GridPos(11, 0));
		base.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(CrackedYendorAmuletItem))
		}, new GridPos(0, 11));
	}

	/// <summary>
	/// Empty: the enemies of this level are spawned by the GoldFighterHandler registered in Build.
	/// </summary>
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
	}
}
