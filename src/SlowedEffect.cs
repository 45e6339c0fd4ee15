/*
 * While applied, this effect suspends blink, first-strike, magic-retaliation and cowardly effects
 * and shows a looping slow animation. Apply records in four flags which of those were present,
 * then removes them. Remove restores the recorded ones that are not already back and destroys the
 * animation sprite. The flags are per-instance state, so Remove restores only what the latest
 * Apply on this instance recorded.
 */
using System;

public class SlowedEffect : AppliedEffect
{
    private bool blink;
    private bool retaliate;
    private bool coward;
    private bool firstStrike;

    AnimSprite effectSprite;

    public SlowedEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SlowedEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowedEffect");

        spriteNum = 47165;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        // Resetting here stops a reapplied instance from restoring effects recorded by an earlier
        // Apply.
        blink = false;
        firstStrike = false;
        coward = false;
        retaliate = false;

        if (effectManager.CheckEffect(typeof(BlinkEffect)))
        {
            blink = true;
            effectManager.RemoveEffect(typeof(BlinkEffect));
        }
        if (effectManager.CheckEffect(typeof(FirstStrikeEffect)))
        {
            firstStrike = true;
            effectManager.RemoveEffect(typeof(FirstStrikeEffect));
        }
        // This one is removed without being recorded, so Remove never restores it.
        if (effectManager.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
        {
            effectManager.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
        }
        if (effectManager.CheckEffect(typeof(MagicRetaliationEffect)))
        {
            retaliate = true;
            effectManager.RemoveEffect(typeof(MagicRetaliationEffect));
        }
        if (effectManager.CheckEffect(typeof(CowardlyEffect)))
        {
            coward = true;
            effectManager.RemoveEffect(typeof(CowardlyEffect));
        }

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(this.ToString()));

        // The sprite is created only when the manager has an in-game object; Remove's null check
        // covers the case where none was made.
        if (effectManager.InGameObject != null)
        {
            // The integer Random.Range(12, 16) yields 12 to 15, so this argument varies between
            // instances.
            effectSprite = AnimSprite.CreateNew("textures/Animations/SlowSequence", new UnityEngine.Vector4(0, 0, 64, 64), UnityEngine.Random.Range(12, 16), 8, 1f, 1f, true, true, true);
            effectManager.InGameObject.AddChild(effectSprite);
            // Places the sprite at x 0.5 and y 1 - 2/15 (about 0.867) relative to the owner, with
            // z -0.5.
            effectSprite.transform.localPosition = new UnityEngine.Vector3(0.5f, 1f - (2 / 15f), -0.5f);

            // Starting on a random frame keeps several slowed targets from animating in step.
            effectSprite.PlayRandomFrame();
            effectSprite.Play(0f, true);
        }
    }

    public override void Remove()
    {
        base.Remove();

        // The CheckEffect guard avoids adding a second copy if the effect was regained while
        // slowed; the same rule applies to the three checks below.
        if (blink && !effectManager.CheckEffect(typeof(BlinkEffect)))
        {
            effectManager.AddEffect(typeof(BlinkEffect));
        }
        if (firstStrike && !effectManager.CheckEffect(typeof(FirstStrikeEffect)))
        {
            effectManager.AddEffect(typeof(FirstStrikeEffect));
        }
        if (retaliate && !effectManager.CheckEffect(typeof(MagicRetaliationEffect)))
        {
            effectManager.AddEffect(typeof(MagicRetaliationEffect));
        }
        if (coward && !effectManager.CheckEffect(typeof(CowardlyEffect)))
        {
            effectManager.AddEffect(typeof(CowardlyEffect));
        }

        // Nulling the field after Destroy makes a repeated Remove skip the destroy.
        if (effectSprite != null)
        {
            effectSprite.Destroy();
            effectSprite = null;
        }
    }
}
