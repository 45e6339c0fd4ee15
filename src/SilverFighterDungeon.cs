/*
 * Reuses the WizardGatewayDungeon level as a challenge level. The constructor and PlaceEnemies
 * both make the silver fighter the only boss, and Build adds a challenge reward handler after the
 * base build. Shops and altars are emptied and the death-protection glyph is taken out of the
 * pool.
 */
using System.Collections.Generic;

public class SilverFighterDungeon : WizardGatewayDungeon
{
	public SilverFighterDungeon()
	{
		enemyHealthToughness = 1f;
		enemyDamageToughness = 1f;
		
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverFighterBoss));
		
		regionPool.Clear();
		secretRegionPool.Clear();	
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again right before base placement, so any change made to the boss list after
		// construction is overwritten.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverFighterBoss));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PlaceShops(){}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		
		glyphPool.Remove(typeof(DeathProtectionGlyph));
	}

	protected override void PlaceAltars() 
	{
	}
}
