/// <summary>
/// Boss of the silver transmuter dungeon.
/// </summary>
public class SilverTransmuterBoss : EnemyBoss
{
    public SilverTransmuterBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_SilverTransmuter");
        location = textManager.GetText("EnemyBossLocation_SilverTransmuter");
        name = textManager.GetText("EnemyBossName_TransmuterBoss2");
        speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss2");

        spriteNumber = 8192;

        hueShift = 0.5f;

        dropItem = null;
        // CowardlyEffect is added in the constructor, so the boss has it from spawn, and no item
        // is dropped.
        Effects.AddEffect(typeof(CowardlyEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Health starts full at three times the base maximum, with the int cast truncating; 50
        // becomes 150.
        healthMax = (int)(healthMax * 3f);
        health = healthMax;
    }


}
