/// <summary>
/// Grove druid enemy with a hue-shifted sprite, death protection and magic damage, plus a pacifist
/// effect that holds a KnowledgeGroveEvent built for this enemy.
/// </summary>
public class GroveDruidPacifist : EnemyBase
{
    public GroveDruidPacifist(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GroveDruid");
        spriteNumber = 5124;
        hueShift = 0.34f;
        Effects.AddEffect(typeof(DeathProtectionEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new KnowledgeGroveEvent(this)));
    }
}
