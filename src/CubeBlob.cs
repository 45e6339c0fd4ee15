/// <summary>
/// Enemy with its own name, sprite and hue that always carries a MagicRetaliationEffect.
/// </summary>
public class CubeBlob : EnemyBase
{
	public CubeBlob(int _level)
		: base(_level)
    {
		name = textManager.GetText("EnemyName_CubeBlob");
		spriteNumber = 5122;
		hueShift = 0.25f;

		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
}
