/*
 * Defines a vampire enemy that drops a prayer bead and carries NoExperienceEffect.
 */
using UnityEngine;

public class GGVampire : EnemyBase {

	public GGVampire(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_GlowingGuardianVampire");
        spriteNumber = 5126;
        dropItem = new PrayerBeadItem();

        Effects.AddEffect(typeof(NoExperienceEffect));
	}
}
