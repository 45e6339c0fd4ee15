/*
 * An applied effect that only sets its localized clearance-boon description, a sprite number and
 * border style 1.
 */
using UnityEngine;

public class ClearanceBoonEffect : AppliedEffect
{
    public ClearanceBoonEffect( EffectManager _effectManager )
        : base( _effectManager )
    {
        this.Description = TextManager.getTextManager().GetText( "EffectDescription_BoonClearance" );
		
        this.spriteNum = 52263;
        this.borderStyle = 1;
    }
}
