/// <summary>
/// Applied effect, given to FirstStrikeSerpent, that only sets localized descriptions, sprite
/// number and border style.
/// </summary>
public class FirstStrikeEffect : AppliedEffect
{
	public FirstStrikeEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_FirstStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FirstStrikeEffect");
		
		spriteNum = 47120;
		borderStyle = 1;
	}
}
