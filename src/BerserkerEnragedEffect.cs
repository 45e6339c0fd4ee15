/*
 * An effect holding a berserkPercentage given at construction. It is hidden from the codex, and
 * its long and short descriptions are taken from the same text key.
 */
using UnityEngine;

public class BerserkerEnragedEffect : AppliedEffect
{
    public float berserkPercentage;

    public BerserkerEnragedEffect(EffectManager _effectManager, float _berserkPercentage) : base(_effectManager)
    {
        showCodex = false;
        berserkPercentage = _berserkPercentage;

        Description = TextManager.getTextManager().GetText("EffectDescription_BerserkerEnragedEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BerserkerEnragedEffect");
        spriteNum = 47141;

        borderStyle = 1;
    }
}
