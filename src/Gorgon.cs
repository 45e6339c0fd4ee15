/// <summary>
/// Enemy that strikes first and carries a DeathGazeStrikeEffect built with 0.5; its maximum health
/// is scaled to 90 percent of base, truncated, and current health is refilled to it.
/// </summary>
public class Gorgon : EnemyBase
{
    public Gorgon(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Gorgon");
        spriteNumber = 5132;
        effects.AddEffect(typeof(FirstStrikeEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 0.5f));

    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.9f);
        Health = HealthMax;
    }
}
