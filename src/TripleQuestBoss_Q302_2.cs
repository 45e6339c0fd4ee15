/*
 * Twin of TripleQuestBoss_Q302_1 with the same name, speech, portrait rule and doubled health. The
 * only difference is ImmuneMagicEffect in place of ImmunePhysicalEffect.
 */
using UnityEngine;

public class TripleQuestBoss_Q302_2 : EnemyBoss
{
	public TripleQuestBoss_Q302_2(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest302");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest302");
		// Falls back to a fixed portrait when GameManager.player is null.
		if (GameManager.player != null)
		{
			this.spriteName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
			this.spriteNumber = GameManager.player.Class.SpriteNumber;
		}
		else
		{
			this.spriteName = "textures/Portraits/Human/Sorcerer";
			this.spriteNumber = 4102;
		}
		this.spriteFlip = true;
		this.dropItem = null;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffect(typeof(BlinkEffect));
		this.effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Doubles the base value, so 250 becomes 500, and refills Health to match.
		this.HealthMax = (int)(HealthMax * 2f);
		this.Health = this.HealthMax;
	}
}
