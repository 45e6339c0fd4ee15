/// <summary>
/// An applied effect with its codex entry hidden. It supplies only its localized text, sprite and
/// border style, and adds no behaviour beyond the base class.
/// </summary>
public class RogueDangerousEffect : AppliedEffect
{
	public RogueDangerousEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dangerous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dangerous");
		spriteNum = 47201;
		borderStyle = 72;
	}
}
