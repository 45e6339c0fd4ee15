/*
 * Boon effect that sets only its long description and sprite number, with no short description or
 * border style.
 */
using UnityEngine;

public class BloodShieldBoonEffect : AppliedEffect
{
	public BloodShieldBoonEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		Description = TextManager.getTextManager().GetText( "EffectDescription_BoonBloodShield" );


		spriteNum = 0x1809; 
	}
}
