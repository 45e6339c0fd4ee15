/// <summary>
/// Effect hidden from the codex that shows the half-dragon tail texts, with its own sprite and the
/// border style 72 used by the other half-dragon effects.
/// </summary>
public class HalfDragonTailEffect : AppliedEffect
{
    public HalfDragonTailEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Tail");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Tail");
        spriteNum = 47227;
        borderStyle = 72;

    }

}
