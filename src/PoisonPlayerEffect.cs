/// <summary>
/// Poison effect for the player that plays the player form of the poison sound when applied.
/// </summary>
public class PoisonPlayerEffect: AppliedEffect
{
    public PoisonPlayerEffect(EffectManager _effectManager): base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PoisonEffect");

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonEffect");

        spriteNum = 47158;

        borderStyle = 1;
    }

    /// <summary>
    /// The sound is skipped unless the affected entity has the Player flag, so the effect stays
    /// silent on an enemy.
    /// </summary>
    public override void Apply()
    {
        base.Apply();

        if ((effectManager.AffectedEntity & (Affects.Player)) > 0)
        {
            EventManager.AddEvent(new AudioPoisonEvent(0, true));
        }
    }
}
