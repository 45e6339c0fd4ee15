/// <summary>
/// Vampire class trait: converting items feeds the vampire (RaceVampireHandler).
/// </summary>
public class VampireConvertEffect : AppliedEffect
{
    public VampireConvertEffect(EffectManager _effectManager) : base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Convert");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Convert");

        spriteNum = 47227;
        borderStyle = 72;
    }
}
