/// <summary>
/// An applied effect that shows the worship boon description with border style 1. The one-argument
/// constructor uses a fixed sprite, and the two-argument one takes the sprite from the caller, as
/// GodTikkiTooki does.
/// </summary>
public class GodWorshipBoonEffect : AppliedEffect
{

    public GodWorshipBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonWorship");
        spriteNum = 52230;
        borderStyle = 1;
    }

    public GodWorshipBoonEffect(EffectManager _effectManager, int _spriteNum)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonWorship");
        spriteNum = _spriteNum;
        borderStyle = 1;
    }

}
