/// <summary>
/// Enemy with no drop and a hue-shifted sprite. It gives no experience, deals magic damage and
/// holds a pacifist effect carrying a splosion event for itself.
/// </summary>
public class XiaNaphryz : EnemyBase
{
    public XiaNaphryz(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_XiaNaphryz");
        dropItem = null;
        spriteNumber = 5124;
        hueShift = 0.34f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SplosionEvent(this)));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
}
