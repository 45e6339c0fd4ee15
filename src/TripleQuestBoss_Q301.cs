/*
 * Q301 boss with its own codex name, no drop, and curse-strike and corrosive effects. Its stats
 * are fixed after base setup at 1500 health and 50 damage, so its level does not change them.
 */
using UnityEngine;

/// <summary>
/// Shares spriteNumber 8202 with TripleQuestBoss_Q101_2.
/// </summary>
public class TripleQuestBoss_Q301 : EnemyBoss
{
	public TripleQuestBoss_Q301(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest301");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest301");
		this.codexName = this.textManager.GetText("EnemyBossName_TripleQuest301_codex");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest301");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest301");
		this.spriteNumber = 8202;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(CurseStrikeEffect));
		this.Effects.AddEffect(typeof(CorrosiveEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 1500;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 50;
	}
}
