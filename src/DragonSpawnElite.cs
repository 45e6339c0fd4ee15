/*
 * A hue-shifted Dragon Spawn with poison and curse strikes, a MagicResistEffect built with 50 and
 * 75, and 25% more health; Dragon Isle spawns two of them along the corridor.
 */
using UnityEngine;

public class DragonSpawnElite : EnemyBase {
	public DragonSpawnElite(int _level) : base(_level) {
		name = textManager.GetText("EnemyName_DragonSpawnElite");
		spriteNumber = 8197;
		hueShift = 0.5f;
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 75));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
}
