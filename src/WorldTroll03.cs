/// <summary>
/// weak but big HP pool
/// </summary>
public class WorldTroll03 : EnemyBase
{
    /// <summary>
    /// The troll takes its name from text and gets the same three effects as the other world
    /// trolls; the level goes to the base.
    /// </summary>
    public WorldTroll03(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_WorldTroll03");
        spriteNumber = 8194;  

        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Health is a flat 999 regardless of level, and Health is reset so the troll starts full.
        HealthMax = 999;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage is fixed at 4 after base setup, ignoring the level.
        Damage = 4;
    }
}
