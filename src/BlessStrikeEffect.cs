/*
 * Only when its manager affects the player, this effect adds MagicDamageEffect on Apply and
 * removes it on Remove, so the two stay paired; on other entities it only runs the base behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlessStrikeEffect : AppliedEffect
{
	public BlessStrikeEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		Description = TextManager.getTextManager().GetText( "EffectDescription_BlessStrikeEffect" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_BlessStrikeEffect" );
		
		spriteNum = 47142; 
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();

		if ( effectManager.AffectedEntity == Affects.Player )
		{
			effectManager.AddEffect(typeof(MagicDamageEffect));
		}
	}

	public override void Remove()
	{
		base.Remove();

		if (effectManager.AffectedEntity == Affects.Player)
		{
			effectManager.RemoveEffect(typeof(MagicDamageEffect));
		}
	}

}
