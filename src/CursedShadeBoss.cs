using UnityEngine;


[System.Serializable]
public class CursedShadeBoss : EnemyBoss 
{
	public CursedShadeBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_CursedShade");
		location = textManager.GetText("EnemyBossLocation_CursedShade");
		name = textManager.GetText("EnemyBossName_CursedShade");
		speech = textManager.GetText("EnemyBossSpeech_CursedShade");
		spriteNumber = 8198;
		
		// Status effects
		hueShift = 0.5f;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(LifeStealEffect));
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 60, 100));
		
		// drop: a DragonSoulItem
		dropItem = new DragonSoulItem();
	}
	
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		// Cut by 20% after the base setup, truncated to int: 50 becomes 40, and 37 becomes 29
		// (29.6 truncated).
		Damage = (int) (Damage * 0.8f);	// I feel they got too tough to beat the last round of the dungeon
	}
}
