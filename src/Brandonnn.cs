/// <summary>
/// Boss enemy with a flipped human fighter portrait, carrying a PacifistEffect built with a
/// VenusEvent for itself.
/// </summary>
public class Brandonnn : EnemyBase
{
	public Brandonnn(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Brandonnn");
		spriteNumber = 36864;
		string text = "Human";
		spriteName = "textures/Portraits/" + text + "/Fighter";
		spriteFlip = true;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new VenusEvent(this)));
	}
}
