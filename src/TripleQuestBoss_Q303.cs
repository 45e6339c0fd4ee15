/*
 * Q303 avatar boss with 100 health, no codex entry and no experience reward. Its ReviveEffect
 * holds a spawn event for TripleQuestBoss_Q303mirror.
 */
using UnityEngine;

public class TripleQuestBoss_Q303 : EnemyBoss
{
	public bool normalGraphic = true;

	public TripleQuestBoss_Q303(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_Avatar");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest101");
		this.hasSpoken = true;
		this.spriteNumber = 8199;
		this.hueShift = 0.5f;
		this.Effects.AddEffect(typeof(NoExperienceEffect));
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(TripleQuestBoss_Q303mirror), 10, null, new GridPos(), null)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Fixed at 100 regardless of level; the mirror boss in its ReviveEffect has 666.
		this.HealthMax = 100;
		this.Health = this.HealthMax;
	}
}
