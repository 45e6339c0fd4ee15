/// <summary>
/// Builds the monster shop level from its generator and tileset. It registers the shop handler and
/// places a quest trigger at (2,2) that raises MonsterShopSubDungeonEvent, using the same sprite
/// number as the shop's face sprite.
/// </summary>
public class MonsterShopSetPiece : DungeonBuilderBase
{
	public MonsterShopSetPiece() {
    }

	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.BuildLevel(_gridManager, new MonsterShopSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		EventManager.AddHandler(new MonsterShopSubDungeonHandler());
	}

	protected override void FinalisePickups() {
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(MonsterShopSubDungeonEvent),
			3078
		}, new GridPos(2, 2));
		base.FinalisePickups();
	}
}
