/*
 * A magic-damage enemy with 25% extra health, truncated: a base of 10 becomes (int)12.5 = 12.
 */
using UnityEngine;

public class DragonSpawn : EnemyBase {
	public DragonSpawn(int _level) : base(_level) {
		name = textManager.GetText("EnemyName_DragonSpawn");
		spriteNumber = 8197;
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
}
