/*
 * Boss form of the Djinn with a speech line, a DjinnHead drop, an extra curse-strike effect and
 * 2.5 times base health; it is hidden from the codex.
 */
using UnityEngine;

public class DjinnBoss : EnemyBoss {

	public DjinnBoss(int _level)
		:base(_level)
	{
		showCodex = false;
		name = textManager.GetText("EnemyBossName_Djinn");
		speech = textManager.GetText("EnemyBossSpeech_Djinn");
		spriteNumber = 8195;
		dropItem = new DjinnHead();
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Truncated after scaling: 101 becomes 252.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
