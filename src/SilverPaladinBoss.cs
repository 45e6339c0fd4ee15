/// <summary>
/// A boss at twice its base maximum health, with damage left as the base sets it. It drops an
/// agnostic item and its sprite hue is shifted by 0.4. It carries magic damage, mana-burn strike
/// and a magic-resist effect constructed explicitly with 75f and 100.
/// </summary>
public class SilverPaladinBoss : EnemyBoss
{
	public SilverPaladinBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverPaladin");
		location = textManager.GetText("EnemyBossLocation_SilverPaladin");
		name = textManager.GetText("EnemyBossName_SilverPaladin");
		speech = textManager.GetText("EnemyBossSpeech_SilverPaladin");
		spriteNumber = 8197;
		hueShift = 0.4f;
		
		dropItem = new AgnosticItem();

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
