/// <summary>
/// Applied effect, kept out of the codex, that only sets the localized Diamond Body texts, icon
/// sprite and border style.
/// </summary>
public class MonkDiamondBodyEffect : AppliedEffect
{
	public MonkDiamondBodyEffect(EffectManager _effectManager) : base (_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_DiamondBody");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_DiamondBody");
		spriteNum = 47194;
		borderStyle = 72;
	}
}
