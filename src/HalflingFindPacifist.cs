/// <summary>
/// Pacifist enemy with a halfling portrait whose pacifist effect holds a FindHalflingsEvent built
/// for this enemy.
/// </summary>
public class HalflingFindPacifist : EnemyBase
{
    public HalflingFindPacifist(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_HalflingFind");
        spriteNumber = 59405;
        spriteName = "textures/Portraits/Halfling/Tinker";
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindHalflingsEvent(this)));
    }

}
