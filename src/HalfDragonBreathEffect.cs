/// <summary>
/// Effect hidden from the codex that shows the half-dragon breath texts, with its own sprite and
/// the border style 72 shared by all four half-dragon effects.
/// </summary>
public class HalfDragonBreathEffect : AppliedEffect
{
    public HalfDragonBreathEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Breath");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Breath");
        spriteNum = 47225;
        borderStyle = 72;

    }

}
