/// <summary>
/// Enemy carrying a PacifistEffect that holds a MarwoodEvent naming this enemy.
/// </summary>
public class Marwood : EnemyBase
{
    public Marwood(int _level): base(_level)
    {
        name = textManager.GetText("EnemyName_Marwood");
        spriteNumber = 8194;
        hueShift = 0.5f;
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new MarwoodEvent(this)));
    }
}
