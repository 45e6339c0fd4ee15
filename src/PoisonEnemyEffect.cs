/// <summary>
/// Effect shown on poisoned enemies, with showCodex cleared, which plays the enemy poison sound
/// when applied to an enemy.
/// </summary>
public class PoisonEnemyEffect: AppliedEffect
{
    public PoisonEnemyEffect(EffectManager _effectManager): base(_effectManager)
    {
        showCodex = false;

        Description = TextManager.getTextManager().GetText("EffectDescription_PoisonEnemyEffect");

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonEnemyEffect");

        spriteNum = 47158;

        borderStyle = 1;
    }

    /// <summary>
    /// The sound needs the Enemy flag on the affected entity, but the codex entry event is queued
    /// for any entity.
    /// </summary>
    public override void Apply()
    {
        base.Apply();

        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            EventManager.AddEvent(new AudioPoisonEvent(0, false));
        }

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
    }
}
