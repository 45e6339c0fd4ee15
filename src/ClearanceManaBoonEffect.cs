/*
 * An applied effect that only sets its localized clearance-mana-boon description, a sprite number
 * and border style 1.
 */
using UnityEngine;

public class ClearanceManaBoonEffect : AppliedEffect
{
    public ClearanceManaBoonEffect( EffectManager _effectManager )
        : base( _effectManager )
    {
        this.Description = TextManager.getTextManager().GetText( "EffectDescription_BoonClearanceMana" );
		
        this.spriteNum = 52225;
        this.borderStyle = 1;
    }
}
