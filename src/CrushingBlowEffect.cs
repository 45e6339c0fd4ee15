/// <summary>
/// Applied effect that sets up its display texts and icon, with the amount held in crushVal
/// formatted into the main description.
/// </summary>
public class CrushingBlowEffect : AppliedEffect
{
	public int crushVal = 75;

    public CrushingBlowEffect(EffectManager _effectManager): base(_effectManager)
    {
		// Field initializers run before this body, so crushVal is already 75 here, but changing it
		// later does not update the text.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CrushingBlowEffect"), crushVal);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CrushingBlowEffect");
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CrushingBlowEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CrushingBlowEffect_codex");

        spriteNum = 47131;

        borderStyle = 1;
    }
}
