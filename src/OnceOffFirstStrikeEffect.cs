/// <summary>
/// Applied effect with localized long and short descriptions, sprite 47120 and border style 1, kept
/// out of the codex by showCodex false.
/// </summary>
public class OnceOffFirstStrikeEffect : AppliedEffect
{
	public OnceOffFirstStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		showCodex = false;
		base.Description = TextManager.getTextManager().GetText("EffectDescription_OnceOffFirstStrikeEffect");
		base.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_OnceOffFirstStrikeEffect");
		spriteNum = 47120;
		borderStyle = 1;
	}
}
