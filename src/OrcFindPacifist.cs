/// <summary>
/// Enemy built from a level, with a flipped portrait and a PacifistEffect that holds a
/// FindOrcsEvent referring to this enemy.
/// </summary>
public class OrcFindPacifist : EnemyBase
{
	public OrcFindPacifist(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_OrcFind");
		spriteNumber = 38918;
		spriteName = "textures/Portraits/Orc/Sorcerer";
		spriteFlip = true;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindOrcsEvent(this)));
	}
}
