/// <summary>
/// An applied effect kept out of the codex. It defines only its localized text, sprite number and
/// border style, and adds no behaviour of its own.
/// </summary>
public class RogueEvasiveEffect : AppliedEffect
{
	public RogueEvasiveEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Evasive");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Evasive");
		spriteNum = 47203;
		borderStyle = 72;
	}
}
