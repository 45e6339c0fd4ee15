/// <summary>
/// Codex-hidden applied effect that only sets localized descriptions, a sprite number and border
/// style 72 for display.
/// </summary>
public class GorgonConvertEffect : AppliedEffect
{
    public GorgonConvertEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_Convert");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_Convert");
        spriteNum = 52229;
        borderStyle = 72;
    }
}
