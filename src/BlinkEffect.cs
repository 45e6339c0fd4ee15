/*
 * Effect with no behaviour of its own; it only sets its text keys, sprite number and border style.
 */
using UnityEngine;

public class BlinkEffect : AppliedEffect
{
	public BlinkEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		Description = TextManager.getTextManager().GetText( "EffectDescription_BlinkEffect" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_BlinkEffect" );


		spriteNum = 47139; 
		borderStyle = 1;
 
	}
}
