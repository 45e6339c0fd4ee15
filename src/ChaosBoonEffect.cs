/// <summary>
/// Applied effect that only supplies localized short and long descriptions, a sprite number and a
/// border style for display.
/// </summary>
public class ChaosBoonEffect : AppliedEffect {

	public ChaosBoonEffect(EffectManager _effectManager) : base(_effectManager) {

		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonChaos");

		Description = TextManager.getTextManager().GetText("EffectDescription_BoonChaos");

		spriteNum = 52288;

		borderStyle = 1;
	}
}
