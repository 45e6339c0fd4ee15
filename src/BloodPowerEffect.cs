/*
 * Effect hidden from the codex that queues a buff sound before applying and a debuff sound before
 * removing, each ahead of the base call.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodPowerEffect : AppliedEffect
{
	public BloodPowerEffect( EffectManager _effectManager ) : base (_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText( "EffectDescription_BloodPowerEffect" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_BloodPowerEffect" );


		spriteNum = 0x1803; 
	}

	public override void Apply()
	{
		EventManager.AddEvent(new AudioBuffEvent(0));
		base.Apply();
	}

	public override void Remove()
	{
		EventManager.AddEvent(new AudioDebuffEvent(0));
		base.Remove();
	}
}
