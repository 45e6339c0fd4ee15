/// <summary>
/// Boon effect that only sets its localised description and icon sprite.
/// </summary>
public class PolymorphBoonEffect : AppliedEffect
{
    public PolymorphBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPolymorph");

        spriteNum = 6155;
    }
}
