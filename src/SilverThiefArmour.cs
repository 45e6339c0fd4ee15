/// <summary>
/// Passes ten minus the given level to the base, so level 3 becomes 7.
/// </summary>
public class SilverThiefArmour : EnemyBase
{
	public SilverThiefArmour(int _level) : base(10 - _level)
	{
		name = textManager.GetText("EnemyName_SilverThiefArmour");
		spriteNumber = 8199;
	}
}
