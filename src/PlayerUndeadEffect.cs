/// <summary>
/// Applied effect marking the player as undead; the constructor sets localised long and short
/// descriptions, the icon sprite and the border style.
/// </summary>
public class PlayerUndeadEffect: AppliedEffect
{
    public PlayerUndeadEffect(EffectManager _effectManager): base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PlayerUndeadEffect");

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlayerUndeadEffect");

        spriteNum = 47155;

        borderStyle = 1;
    }
}
