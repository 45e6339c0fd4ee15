/// <summary>
/// The gold assassin boss has localized texts, a flipped sprite, and poison strike, blink, undead
/// and bloodless effects. SetupLife multiplies the base maximum health by six and refills it, so 50
/// becomes 300. GoldAssassinHandler toggles the undead and bloodless pair on each blink.
/// </summary>
public class GoldAssassinBoss : EnemyBoss
{

    public GoldAssassinBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoldAssassin");
        location = textManager.GetText("EnemyBossLocation_GoldAssassin");
        name = textManager.GetText("EnemyBossName_GoldAssassin");
        speech = textManager.GetText("EnemyBossSpeech_GoldAssassin");
        spriteName = "textures/Portraits/Monster/Vampire";
        spriteNumber = 22541;
        spriteFlip  = true;

        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(BlinkEffect));
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        healthMax = healthMax * 6;
        health = healthMax;
    }

}
