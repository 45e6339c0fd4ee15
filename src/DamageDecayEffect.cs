/// <summary>
/// Sets localized texts and sprite 6177 and clears showCodex to keep itself out of the codex; it
/// sets no border style here.
/// </summary>
public class DamageDecayEffect : AppliedEffect
{
	public DamageDecayEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageDecayEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageDecayEffect");
		spriteNum = 6177;
	}
}
