/// <summary>
/// A boss whose constructor loads its texts from the text manager, sets its sprite, leaves it
/// without a drop item and gives it four effects. SetupLife and SetupDamage then scale the
/// base-class values: six times the health for four fifths of the damage.
/// </summary>
public class SilverCrusaderBoss : EnemyBoss
{
	public SilverCrusaderBoss(int _level) : base(_level)
	{
		codexName = textManager.GetText("EnemyBossName_SilverCrusader_codex");
		description = textManager.GetText("EnemyBossDescription_SilverCrusader");
		location = textManager.GetText("EnemyBossLocation_SilverCrusader");
		name = textManager.GetText("EnemyBossName_SilverCrusader");
		speech = textManager.GetText("EnemyBossSpeech_SilverCrusader");
		spriteNumber = 8201;

		dropItem = null;

		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(CorrosiveEffect));
		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		// The cast truncates, so a base maximum of 33 becomes 198. Health is then reset to the new
		// maximum so the boss starts full.
		healthMax = (int)(healthMax * 6f);
		health = healthMax;
	}

	protected override void SetupDamage() 
	{
		base.SetupDamage();

		// Truncation again: a base damage of 12 gives 9.6, which is stored as 9.
		damage = (int)(damage * 0.8f);
	}
}
