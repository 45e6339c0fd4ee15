/// <summary>
/// A passive boon effect that only sets a localized description and a sprite number.
/// </summary>
public class LevelUpNoStatsBoonEffect : AppliedEffect
{
    public LevelUpNoStatsBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLevelUpNoStats");

        spriteNum = 6168;
    }
}
