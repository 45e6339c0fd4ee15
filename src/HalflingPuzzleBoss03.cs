/// <summary>
/// Serpent boss with poison strike whose health is fixed at 58 and damage at 21, replacing whatever
/// the base setup computed for its level.
/// </summary>
public class HalflingPuzzleBoss03 : EnemyBoss 
{
	public HalflingPuzzleBoss03(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife()
    {
		base.SetupLife();
		HealthMax = 58;
		Health = HealthMax;
	}

	protected override void SetupDamage()
    {
		base.SetupDamage();
		damage = 21;
	}
}
