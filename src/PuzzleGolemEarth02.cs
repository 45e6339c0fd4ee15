/// <summary>
/// Magic-immune golem with no overrides, so it keeps the base life and damage values.
/// </summary>
public class PuzzleGolemEarth02 : EnemyBase
{
	public PuzzleGolemEarth02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_EarthPuzzleGolem");
		spriteNumber = 8192;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}
}
