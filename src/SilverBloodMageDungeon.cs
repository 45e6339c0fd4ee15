/// <summary>
/// A bridge troll dungeon variant with SilverBloodMageBoss as its only boss, empty region pools and
/// no altars. Build registers the blood mage and challenge reward handlers, and PlaceEnemies swaps
/// Rusalka for Zombie before the base placement runs.
/// </summary>
public class SilverBloodMageDungeon : BridgeTrollDungeon
{
	public SilverBloodMageDungeon() : base()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(SilverBloodMageBoss));
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
	}

	protected override void PlaceAltars()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		EventManager.AddHandler(new SilverBloodMageHandler());
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(SilverBloodMageBoss));
		this.enemyTypeList.Remove(typeof(Rusalka));
		this.enemyTypeList.Add(typeof(Zombie));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
