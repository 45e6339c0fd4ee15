/// <summary>
/// Boss that drops a GooBlobHead, uses the GooBlob sprite number, carries a PhysicalResistEffect
/// built with 75 and 100, and has twice the base maximum health, with current health refilled after
/// the base setup.
/// </summary>
public class GooBlobBoss : EnemyBoss
{
    public GooBlobBoss(int _level) :
        base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GooBlob");
        location = textManager.GetText("EnemyBossLocation_GooBlob");
        name = textManager.GetText("EnemyBossName_GooBlob");
        speech = textManager.GetText("EnemyBossSpeech_GooBlob");
        spriteNumber = 8193;
        dropItem = new GooBlobHead();
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 2f);
        Health = HealthMax;
    }
}
