/// <summary>
/// Pacifist gnome enemy that carries a PacifistEffect holding a FindGnomesEvent built for this
/// enemy.
/// </summary>
public class GnomeFindPacifist : EnemyBase
{
    public GnomeFindPacifist(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_GnomeFind");
        spriteNumber = 60428;
        spriteName = "textures/Portraits/GnomeFem/Transmuter";
        spriteFlip = true;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindGnomesEvent(this)));
    }
}
