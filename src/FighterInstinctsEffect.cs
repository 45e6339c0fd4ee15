/// <summary>
/// Applied effect for the Fighter instincts text, hidden from the codex, with sprite 47189 and the
/// border style 72 used by the other Fighter effects. It adds no behaviour itself.
/// </summary>
public class FighterInstinctsEffect : AppliedEffect
{
    public FighterInstinctsEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_Instincts");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_Instincts");
        spriteNum = 47189;
        borderStyle = 72;
    }
}
