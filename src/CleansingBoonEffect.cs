/*
 * An applied effect that only sets its localized cleansing-boon description, a sprite number and
 * border style 1.
 */
using UnityEngine;

public class CleansingBoonEffect : AppliedEffect
{
    public CleansingBoonEffect( EffectManager _effectManager )
        : base( _effectManager )
    {
        this.Description = TextManager.getTextManager().GetText( "EffectDescription_BoonCleansing" );

        this.spriteNum = 52327;
        this.borderStyle = 1;
    }
}
