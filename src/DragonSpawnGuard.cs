/*
 * A Dragon Spawn variant with magic damage, mana burn and curse strikes, a PhysicalResistEffect
 * built with 50 and 75, and 25% more health; DragonIsleHandler counts its deaths and quiet
 * removals.
 */
using UnityEngine;

public class DragonSpawnGuard : EnemyBase {
	public DragonSpawnGuard(int _level) : base(_level) {
		name = textManager.GetText("EnemyName_DragonSpawnGuard");
		spriteNumber = 8197;
		hueShift = 0.8f;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 75));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
}
