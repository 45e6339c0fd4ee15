/*
 * Medium dungeon definition. It sets the glyph, boss, enemy and shop pools, adds a lore
 * sub-dungeon as a child, and builds its level with a standard generator and tileset.
 */
using System;

public class MediumDungeon01 : DungeonBuilderBase 
{
	public MediumDungeon01()
	{
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.4f;
		bossLevel = 10;
		glyphChooser = new Chooser(new Type[]{typeof(FireballGlyph), typeof(FirstStrikeGlyph), typeof(WallBlastGlyph), typeof(PetrifyGlyph), typeof(KnockBackGlyph), typeof(MightGlyph), typeof(RevealGlyph), typeof(SummonGlyph)}, 6, false);
		childDungeons.Add(new LoreSubDungeon01());
		bossTypeList.Add(typeof(GoblinBoss));
	}

	override public void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// Cleared after base.Build, so the enemy pool is exactly these four types whatever
		// base.Build left in it.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MeatMan));

        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 1, 2, false), new DungeonTileset(), _isRoot);



    }

	override public void PopulatePickups ()
	{
			base.PopulatePickups ();
			// Thirteen shop item types; six shop spawn events each receive this chooser.
			shopItemChooser = new Chooser(new Type[]{ typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(FireballGlyph), typeof(HealthPendantItem), typeof(ManaPendantItem), typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(VenomSwordItem), typeof(SensationStoneItem), typeof(SpoonItem)}, false);
			AddMultipleItemEvents(6, typeof(ShopSpawnEvent), new object[]{shopItemChooser});
	}
}
