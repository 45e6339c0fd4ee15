/*
 * Wizard gateway variant with a single fixed boss, base toughness and a cave layout. It registers
 * its own handler plus an init event and places a third of the usual shops.
 */
using UnityEngine;

public class TripleDungeon_Q101 : WizardGatewayDungeon
{
	public TripleDungeon_Q101()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q101));
		this.enemyHealthToughness = 1f;
		this.enemyDamageToughness = 1f;
	}

	public override void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot)
	{
		// The _generator argument is ignored; a new CaveGenerator is always passed to the base.
		base.BuildLevel(_gridManager, new CaveGenerator(), _dungeonTileset, _isRoot);
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q101());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void PlaceShops()
	{
		int shopCount = InfoCarrier.GetInfoCarrier().ShopCount;
		// For this call only, the shop count becomes a third rounded up: 7 becomes ceil(2.33) = 3
		// and 0 stays 0. The original count is restored after base.PlaceShops.
		InfoCarrier.GetInfoCarrier().ShopCount = Mathf.CeilToInt(InfoCarrier.GetInfoCarrier().ShopCount / 3f);
		base.PlaceShops();
		InfoCarrier.GetInfoCarrier().ShopCount = shopCount;
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
	}
}
