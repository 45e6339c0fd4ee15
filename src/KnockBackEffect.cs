/// <summary>
/// A stacking effect that holds a knock-back percentage and keeps its description, short
/// description and corner text formatted from it. One constructor uses a default of 25, the other
/// takes a value; CombineEffect and SplitEffect then add or subtract another instance's percentage
/// and refresh the texts, and a split that leaves zero or less removes the effect.
/// </summary>
public class KnockBackEffect : AppliedEffect
{
    public int knockBackPercent;

    public KnockBackEffect(EffectManager _effectManager) : base(_effectManager)
    {
        knockBackPercent = 25;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"), knockBackPercent);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"), knockBackPercent);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect_codex");
        // One sprite is used by default; a second replaces it when the manager's affected entity
        // is the player.
        spriteNum = 47107;
        if (_effectManager.AffectedEntity == Affects.Player)
        {
            spriteNum = 47108;
        }
        borderStyle = 1;
        CornerText = knockBackPercent.ToString();
    }

    /// <summary>
    /// Same setup as the default constructor with a caller-chosen percentage, except that the codex
    /// texts are not assigned here.
    /// </summary>
    public KnockBackEffect(EffectManager _effectManager, int _knockBackPercent) : base(_effectManager)
    {
        knockBackPercent = _knockBackPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"), knockBackPercent);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"), knockBackPercent);
        spriteNum = 47107;
        if (_effectManager.AffectedEntity == Affects.Player)
        {
            spriteNum = 47108;
        }
        borderStyle = 1;
        CornerText = knockBackPercent.ToString();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast throws if an effect of another type is passed. Example: 25 combined with 25
        // gives 50, and all three texts then show 50.
        knockBackPercent += ((KnockBackEffect)_effect).knockBackPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"), knockBackPercent);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"), knockBackPercent);
        CornerText = knockBackPercent.ToString();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        knockBackPercent -= ((KnockBackEffect)_effect).knockBackPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"), knockBackPercent);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"), knockBackPercent);
        CornerText = knockBackPercent.ToString();
        // Texts are refreshed before this check, so a removed effect keeps its last value; 50
        // split by 25 leaves 25 and stays, while 25 split by 25 reaches 0 and is removed.
        if (knockBackPercent <= 0)
        {
            Remove();
        }
    }
}
