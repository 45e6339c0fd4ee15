/// <summary>
/// Boss that drops a GorgonHead, strikes first, burns mana and carries a DeathGazeStrikeEffect
/// built with 1.0 where the plain Gorgon uses 0.5; its maximum health is 1.2 times the base,
/// truncated, and current health is refilled to it.
/// </summary>
public class GorgonBoss : EnemyBoss
{
    public GorgonBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Gorgon");
        location = textManager.GetText("EnemyBossLocation_Gorgon");
        name = textManager.GetText("EnemyBossName_Gorgon");
        speech = textManager.GetText("EnemyBossSpeech_Gorgon");
        spriteNumber = 5132;
        dropItem = new GorgonHead();
        effects.AddEffect(typeof(FirstStrikeEffect));
        effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1.0f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.2f);
        Health = HealthMax;
    }
}
