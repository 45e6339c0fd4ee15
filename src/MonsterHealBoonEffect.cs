/// <summary>
/// Boon effect that only sets its localized monster-heal description and icon sprite number.
/// </summary>
public class MonsterHealBoonEffect : AppliedEffect
{
	public MonsterHealBoonEffect(EffectManager _effectManager) : base (_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonMonsterHeal");
		spriteNum = 6170;
	}
}
