/// <summary>
/// Undead, bloodless wraith with mana-burn strike, magic damage and a PhysicalResistEffect built
/// from 30 and 100, keeping the base health and damage.
/// </summary>
public class PuzzleWraithTaurog : EnemyBase
{
	public PuzzleWraithTaurog(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Wraith");
		spriteNumber = 8198;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 30f, 100));
	}
}
