/// <summary>
/// An enemy carrying NoExperienceEffect and a LifeStealEffect built with 0.99. It keeps 80% of its
/// base life, truncated, so 55 becomes 44.
/// </summary>
public class Hellboy : EnemyBase
{
    public Hellboy(int _level)
        : base(_level)
    {
		name = textManager.GetText("EnemyName_Hellboy");
        spriteNumber = 8196;
		
		Effects.AddEffect(typeof(NoExperienceEffect));
       
	   Effects.AddEffectInstance(typeof(LifeStealEffect), new LifeStealEffect(Effects, 0.99f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.8);
        Health = HealthMax;
    }
}
