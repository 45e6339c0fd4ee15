/*
 * An applied effect that only sets its localized description and a sprite number, with no
 * behaviour defined here.
 */
using UnityEngine;

public class LoseManaBurnImmunityBoonEffect : AppliedEffect 
{
    public LoseManaBurnImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseManaBurnImmunity");
        spriteNum = 6166;
    }
}
