/// <summary>
/// Crusader effect with fixed description text, icon and border style, hidden from the codex and
/// holding no state.
/// </summary>
public class CrusaderScarsEffect : AppliedEffect
{
	public CrusaderScarsEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Crusader_Scars");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Scars");
		spriteNum = 47187;
		borderStyle = 72;
	}
}
