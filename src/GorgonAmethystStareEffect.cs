/// <summary>
/// Codex-hidden applied effect that only sets its localized description and short description, a
/// sprite number and border style 72 for display.
/// </summary>
public class GorgonAmethystStareEffect : AppliedEffect
{
    public GorgonAmethystStareEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_AmethystStare");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_AmethystStare");
        spriteNum = 47222;
        borderStyle = 72;
    }
}
