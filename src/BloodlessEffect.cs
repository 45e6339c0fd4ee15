/*
 * Marker effect with only text and sprite: BloodPickupHandler spawns no blood when an enemy
 * carrying it dies.
 */
using UnityEngine;

public class BloodlessEffect : AppliedEffect
{
	public BloodlessEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		Description = TextManager.getTextManager().GetText( "EffectDescription_BloodlessEffect" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_BloodlessEffect" );


		spriteNum = 47138; 
		borderStyle = 1;

	}

}
