/// <summary>
/// Guardian of Mystera Annur's temple: resists magic and gives no experience.
/// </summary>
public class MysteraGuardian : EnemyBase
{
    public MysteraGuardian(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_MysteraGuardian");
        spriteNumber = 5124;
        hueShift = 0.6f;

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
