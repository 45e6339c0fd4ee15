/// <summary>
/// Enemy with a localized name and sprite that starts with magic retaliation and fast regeneration.
/// </summary>
public class Ratling : EnemyBase{
	public Ratling(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Ratling");
		spriteNumber = 8201;
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}
}
