/// <summary>
/// Boss spawned by the ReviveEffect of TripleQuestBoss_Q303. It is drawn with the player's own race
/// and class portrait at zero hue shift, grants no experience and has 666 health.
/// </summary>
public class TripleQuestBoss_Q303mirror : EnemyBoss
{
	public bool normalGraphic = true;

	public TripleQuestBoss_Q303mirror(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_Avatar");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest101");
		this.hasSpoken = true;
		// GameManager.player must be set when this is built, because there is no fallback portrait
		// as in the Q302 bosses.
		this.spriteName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
		this.spriteNumber = GameManager.player.Class.SpriteNumber;
		this.hueShift = 0f;
		this.spriteFlip = true;
		this.Effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 666;
		this.Health = this.HealthMax;
	}
}
