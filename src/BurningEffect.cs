/*
 * Status effect whose description, short text and corner counter follow its stack count,
 * effectCount, and are rebuilt after every base Apply and Remove. The stack counts as at maximum
 * once effectCount reaches twice the player's Level. At maximum the short text gets an extra max
 * line and the counter ends in "!". Apply also queues a CodexAddEffectEnemyEntryEvent named by the
 * effect's ToString.
 */
using System.Collections.Generic;

public class BurningEffect : AppliedEffect
{
    public BurningEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // The texts are formatted with whatever effectCount holds once the base constructor has
        // run.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BurningEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect"), effectCount);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_BurningEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect_codex");
        spriteNum = 47129;

        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
        // Rebuilt after base.Apply so the text shows the count that base.Apply has just updated.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BurningEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect"), effectCount);

        if (GameManager.player != null && GameManager.player.Level * 2 <= effectCount)
        {
            ShortDescription += TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect_Max");
        }

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(this.ToString()));

        // A single stack shows no corner number. Example: at Level 3 with effectCount 6, 3 * 2 <=
        // 6, so the corner reads "6!"; with effectCount 4 it reads "4".
        if (effectCount > 1)
        {
            if (GameManager.player.Level * 2 <= effectCount)
            {
                CornerText = effectCount.ToString() + "!";
            }
            else
            {
                CornerText = effectCount.ToString();
            }
        }
    }

    public override void Remove()
    {
        base.Remove();
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BurningEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect"), effectCount);
        if (GameManager.player.Level * 2 <= effectCount)
        {
            ShortDescription += TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect_Max");
        }

        if (effectCount > 1)
        {
            if (GameManager.player.Level * 2 <= effectCount)
            {
                CornerText = effectCount.ToString() + "!";
            }
            else
            {
                CornerText = effectCount.ToString();
            }
        }
        else
        {
            // Falling to one stack or fewer clears the counter. Apply never does this, because it
            // only writes the corner for counts above 1.
            CornerText = string.Empty;
        }
    }
}
