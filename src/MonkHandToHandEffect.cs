/// <summary>
/// Applied effect, kept out of the codex, that only sets the localized Hand to Hand texts, icon
/// sprite and border style.
/// </summary>
public class MonkHandToHandEffect : AppliedEffect
{
	public MonkHandToHandEffect(EffectManager _effectManager) : base (_effectManager)
	{
		showCodex = false;

		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_HandToHand");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_HandToHand");
		spriteNum = 47193;
		borderStyle = 72;
	}
}
