/// <summary>
/// Boss of the silver wizard dungeon.
/// </summary>
public class SilverWizardBoss : EnemyBoss
{
    public SilverWizardBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_SilverWizard");
        location = textManager.GetText("EnemyBossLocation_SilverWizard");
        name = textManager.GetText("EnemyBossName_SilverWizard");
        speech = textManager.GetText("EnemyBossSpeech_SilverWizard");

        spriteNumber = 5124;

        // MagePlateItem is created along with each boss as its drop.
        dropItem = new MagePlateItem();

        // LifeStealEffect with 0.99f is attached at construction, so the boss has it from spawn.
        Effects.AddEffectInstance(typeof(LifeStealEffect), new LifeStealEffect(Effects, 0.99f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Doubles the base maximum and refills health to it; 45 becomes 90.
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }
}
