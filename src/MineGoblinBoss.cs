/// <summary>
/// Mine goblin boss with 2.5 times the base health. It is corrosive, immune to physical and magic
/// damage, and has a pacifist effect tied to a foreman event built from this boss. It drops a
/// goblin head.
/// </summary>
public class MineGoblinBoss : EnemyBoss
{
    public MineGoblinBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_MineGoblin");
        location = textManager.GetText("EnemyBossLocation_MineGoblin");
		name = textManager.GetText("EnemyBossName_MineGoblin");
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin");

		spriteNumber = 5123;
        hueShift = 0.25f;
        dropItem = new GoblinHead();

		effects.AddEffect(typeof(CorrosiveEffect));
        
		Effects.AddEffect(typeof(ImmunePhysicalEffect));
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new GoblinForemanEvent(this)));
    }
    
    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates, so a base of 101 gives 252 rather than 252.5. Health then restarts
        // at full.
        HealthMax = (int)(HealthMax * 2.5f);
        Health = HealthMax;
    }


}
