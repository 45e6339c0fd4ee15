/// <summary>
/// Sorcerer class trait: spending mana heals twice the amount spent (ClassSorcererHandler).
/// </summary>
public class SorcererEssenseTransitEffect : AppliedEffect
{
    public SorcererEssenseTransitEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_EssenseTransit");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_EssenseTransit");

        spriteNum = 47224;
        borderStyle = 72;
    }
}
