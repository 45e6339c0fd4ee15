/// <summary>
/// An applied effect hidden from the codex. It sets only its localized descriptions, sprite and
/// border style, and does nothing else of its own.
/// </summary>
public class RogueDexterousEffect : AppliedEffect
{
	public RogueDexterousEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dexterous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dexterous");
		spriteNum = 47202;
		borderStyle = 72;
	}
}
