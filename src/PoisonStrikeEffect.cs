/// <summary>
/// Strike effect whose icon depends on its host: the default sprite, or a different one for a
/// player.
/// </summary>
public class PoisonStrikeEffect : AppliedEffect
{
    public PoisonStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PoisonStrikeEffect");

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonStrikeEffect");

        spriteNum = 47160;

        // Exact equality, not a flag test, so an entity with combined flags keeps the default
        // sprite.
        if (_effectManager.AffectedEntity == Affects.Player)
        {
            spriteNum = 47159;
        }

        borderStyle = 1;
    }
}
