/// <summary>
/// The gold crusader boss has fast regeneration, magic retaliation and death protection effects and
/// no drop item. SetupLife cuts max health to 85 percent, truncated, so 50 becomes 42, then refills
/// health.
/// </summary>
public class GoldCrusaderBoss : EnemyBoss
{

    public GoldCrusaderBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoldCrusader");
        location = textManager.GetText("EnemyBossLocation_GoldCrusader");
        name = textManager.GetText("EnemyBossName_GoldCrusader");
        speech = textManager.GetText("EnemyBossSpeech_GoldCrusader");

        spriteNumber = 8201;
        dropItem = null;

        Effects.AddEffect(typeof(FastRegenEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffect(typeof(DeathProtectionEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        healthMax = (int)(healthMax * 0.85f);
        health = healthMax;
    }

}
