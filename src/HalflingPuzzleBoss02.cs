/// <summary>
/// Serpent boss hidden from the codex, with poison and first strike, 1.5 times the base maximum
/// health and damage fixed at 21.
/// </summary>
public class HalflingPuzzleBoss02 : EnemyBoss
{
    public HalflingPuzzleBoss02(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: a base of 25 becomes 37.5, which is stored as 37.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }

    protected override void SetupDamage() 
    {
	    base.SetupDamage();
		damage = 21;
	}
}
