/// <summary>
/// Enemy whose PacifistEffect holds a FindDwarvesEvent built around this enemy; the name is
/// localized text.
/// </summary>
public class DwarfFindPacifist : EnemyBase
{
    public DwarfFindPacifist(int _level) : base(_level)
    {
		name = textManager.GetText("EnemyName_DwarfFind");
		spriteNumber = 39944;
		spriteName = "textures/Portraits/Dwarf/Warlord";
		spriteFlip = true;

		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindDwarvesEvent(this)));
	}
}
