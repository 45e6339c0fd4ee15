
/// <summary>
/// Crusader effect with fixed description text and icon, hidden from the codex; it holds no state
/// of its own.
/// </summary>
public class CrusaderMartyrEffect : AppliedEffect
{
	public CrusaderMartyrEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Crusader_Martyr");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Martyr");
		spriteNum = 47188;
		borderStyle = 72;
	}
}
