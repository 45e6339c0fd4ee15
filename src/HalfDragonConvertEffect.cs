/// <summary>
/// Effect hidden from the codex that shows the half-dragon convert texts, with its own sprite and
/// the border style 72 used by the other half-dragon effects.
/// </summary>
public class HalfDragonConvertEffect : AppliedEffect
{
    public HalfDragonConvertEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Convert");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Convert");
        spriteNum = 52229;
        borderStyle = 72;

    }

}
