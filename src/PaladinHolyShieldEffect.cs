/// <summary>
/// A status effect hidden from the codex that sets localized texts, sprite 47197 and border style
/// 72.
/// </summary>
public class PaladinHolyShieldEffect : AppliedEffect
{
	public PaladinHolyShieldEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyShield");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyShield");
		spriteNum = 47197;
		borderStyle = 72;
	}
}
