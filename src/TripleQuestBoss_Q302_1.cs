/*
 * Q302 boss that takes the player's race and class portrait and class sprite number, with a fixed
 * fallback when no player exists. It strikes first, blinks, is immune to physical damage and has
 * double base health.
 */
using UnityEngine;

public class TripleQuestBoss_Q302_1 : EnemyBoss
{
	public TripleQuestBoss_Q302_1(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest302");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest302");
		// The null check lets the boss be built without a player.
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
		this.effects.AddEffect(typeof(ImmunePhysicalEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)(HealthMax * 2f);
		this.Health = this.HealthMax;
	}
}
