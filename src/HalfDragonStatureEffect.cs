/// <summary>
/// Effect hidden from the codex that shows the half-dragon stature texts, with its own sprite and
/// the border style 72 used by the other half-dragon effects.
/// </summary>
public class HalfDragonStatureEffect : AppliedEffect
{
    public HalfDragonStatureEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Stature");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Stature");
        spriteNum = 47226;
        borderStyle = 72;

    }

}
