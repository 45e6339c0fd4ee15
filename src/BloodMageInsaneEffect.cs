/*
 * Descriptive effect hidden from the codex that only sets its Bloodmage text keys, sprite number
 * and border style.
 */
using UnityEngine;

public class BloodMageInsaneEffect : AppliedEffect
{
	public BloodMageInsaneEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText( "EffectDescription_BloodMage_Insane" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_BloodMage_Insane" );


		spriteNum = 47184; 
		borderStyle = 72;


	}
}
