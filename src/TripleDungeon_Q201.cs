/*
 * Thief gateway variant with one fixed boss, no regions and 1.3 toughness. It registers its own
 * handler plus the init event and places a third of the shops.
 */
using UnityEngine;

public class TripleDungeon_Q201 : ThiefGatewayDungeon
{
	public TripleDungeon_Q201()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q201));
		this.regionPool.Clear();
		this.enemyHealthToughness = 1.3f;
		this.enemyDamageToughness = 1.3f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q201());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void PlaceShops()
	{
		int shopCount = InfoCarrier.GetInfoCarrier().ShopCount;
		// The count is divided by three and rounded up only while base.PlaceShops runs, so 4
		// becomes 2; it is then restored.
		InfoCarrier.GetInfoCarrier().ShopCount = Mathf.CeilToInt(InfoCarrier.GetInfoCarrier().ShopCount / 3f);
		base.PlaceShops();
		InfoCarrier.GetInfoCarrier().ShopCount = shopCount;
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
	}
}
