/*
 * A weaker enemy with death protection and magic damage. Health and damage are each scaled by 0.8
 * and truncated, so 7 health becomes (int)5.6 = 5.
 */
using UnityEngine;

public class Druid : EnemyBase {
	public Druid(int _level) : base(_level) {
		name = textManager.GetText("EnemyName_Druid");
    	spriteNumber = 5124;
    	hueShift = 0.34f;
		Effects.AddEffect(typeof(DeathProtectionEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage() {
		base.SetupDamage();
		Damage = (int)(Damage * 0.8f);
	}
}
