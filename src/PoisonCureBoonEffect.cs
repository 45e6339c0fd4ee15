/// <summary>
/// Boon effect that only sets its localised description and icon sprite, with no behaviour of its
/// own.
/// </summary>
public class PoisonCureBoonEffect : AppliedEffect
{
    public PoisonCureBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPoisonCure");

        spriteNum = 6161;
    }
}
