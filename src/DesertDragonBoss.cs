/*
 * A desert dragon boss with localized text, a hue-shifted sprite, a DragonSpawnHead drop and three
 * combat effects. Its life is tripled after the base setup.
 */
using System;

using UnityEngine;

public class DesertDragonBoss: EnemyBoss
{
	public DesertDragonBoss(int _level): base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_DesertDragon");
		this.location = this.textManager.GetText("EnemyBossLocation_DesertDragon");
		this.name = this.textManager.GetText("EnemyBossName_DesertDragon");
		this.speech = this.textManager.GetText("EnemyBossSpeech_DesertDragon");
		this.spriteNumber = 8197;
		this.hueShift = 0.2f;
		this.dropItem = new DragonSpawnHead();
		this.Effects.AddEffect(typeof (MagicDamageEffect));
		this.Effects.AddEffect(typeof (MagicRetaliationEffect));
		this.Effects.AddEffect(typeof (CurseStrikeEffect));
		return;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates the result, so a base maximum of 120 becomes 360. Health is then
		// reset to the new maximum so the boss starts at full life.
		this.HealthMax = (Int32)(HealthMax * 3f);
		this.Health = this.HealthMax;
		return;
	}
}
