/// <summary>
/// Its constructor sets only localized texts, sprite 47135 and border style; DamageToManaHandler
/// adds it on registration and removes it after the damaging hit.
/// </summary>
public class DamageToManaEffect : AppliedEffect
{
	public DamageToManaEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageToManaEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageToManaEffect");
		spriteNum = 47135;
		borderStyle = 1;
	}
}
