/// <summary>
/// Boon effect that sets its localized description, a sprite number and border style 1 when
/// constructed.
/// </summary>
public class AbsolutionBoonEffect : AppliedEffect
{
    public AbsolutionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonAbsolution");
        this.spriteNum = 52278;
        this.borderStyle = 1;
    }
}
