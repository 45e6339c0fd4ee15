/// <summary>
/// Sorcerer class trait: extra maximum mana.
/// </summary>
public class SorcererArcaneKnowledgeEffect : AppliedEffect
{
    public SorcererArcaneKnowledgeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        // Hidden from the codex, as are the other two sorcerer traits.
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ArcaneKnowledge");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ArcaneKnowledge");

        // Sprites 47223 to 47225 and border style 72 are shared by the three sorcerer trait
        // effects.
        spriteNum = 47223;
        borderStyle = 72;
    }
}
