/*
 * A stackable protection effect whose text tracks the stack size in effectCount. When effectCount
 * is above one, ShortDescription gains a "(n)" suffix and CornerText shows n. Remove and
 * SplitEffect clear CornerText at one or fewer. Adding paths post AudioDeathProtectOn for the
 * player only, while removal paths post AudioDeathProtectOff separately for the Player and Enemy
 * flags of the affected entity.
 */
using System.Collections.Generic;

public class DeathProtectionEffect : AppliedEffect
{
    #region Constructors
    public DeathProtectionEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        //prepare this effect for action
        this.Description = TextManager.getTextManager().GetText("EffectDescription_DeathProtectionEffect");
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        // With effectCount 3 the short text becomes the localised name followed by " (3)".
        if (effectCount > 1)
        {
            this.ShortDescription += " (" + effectCount + ")";
        }

        this.spriteNum = 47116;
        this.borderStyle = 1;
    }
    #endregion
    #region Publics
    public override void Apply()
    {
        base.Apply();

        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
        {
            this.ShortDescription += " (" + effectCount + ")";
        }

        // Update effect name
        if (effectCount > 1)
        {
            this.CornerText = effectCount.ToString();
        }

        PlayAddSoundEffect();

        //Testrobocop for hero
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
            EventManager.AddEvent(new TestRoboCopEvent());
    }

    public override void Remove()
    {
        base.Remove();

        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
        {
            this.ShortDescription += " (" + effectCount + ")";
        }

        // Update effect name
        if (effectCount > 1)
        {
            this.CornerText = effectCount.ToString();
        }
        else
        {
            // At one or fewer stacks the corner number is cleared instead of left stale.
            this.CornerText = string.Empty;
        }

        PlayRemoveSoundEffect();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        base.CombineEffect(_effect);

        // Update effect name
        if (effectCount > 1)
        {
            // Runs after base.CombineEffect so the updated count is shown.
            this.CornerText = effectCount.ToString();
        }
        
        PlayAddSoundEffect();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        base.SplitEffect(_effect);

        // Update effect name
        if (effectCount > 1)
        {
            this.CornerText = effectCount.ToString();
        }
        else
        {
            this.CornerText = string.Empty;
        }

        PlayRemoveSoundEffect();
    }

    #endregion
    protected void PlayAddSoundEffect()
    {
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            EventManager.AddEvent(new AudioDeathProtectOn(0, true));
        }
    }

    protected void PlayRemoveSoundEffect()
    {
        // The flags are checked independently, so an entity marked as both Player and Enemy posts
        // both events, with true and false respectively.
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            //take away hero's protection
            EventManager.AddEvent(new AudioDeathProtectOff(0, true));

        }

        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            //take away AI's death protection
            EventManager.AddEvent(new AudioDeathProtectOff(0, false));
        }

    }

}
