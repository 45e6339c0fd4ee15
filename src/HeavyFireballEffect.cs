/// <summary>
/// An applied effect that only sets its localized long and short descriptions, an icon sprite and
/// border style 1.
/// </summary>
public class HeavyFireballEffect : AppliedEffect
{
	public HeavyFireballEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_HeavyFireballEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HeavyFireballEffect");
        spriteNum = 47174;
        borderStyle = 1;
	}
}
