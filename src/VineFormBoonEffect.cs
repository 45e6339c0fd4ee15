/// <summary>
/// A boon effect that sets only its localized description and a sprite.
/// </summary>
public class VineFormBoonEffect : AppliedEffect
{
    public VineFormBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonVineForm");

        spriteNum = 6170;
    }
}
