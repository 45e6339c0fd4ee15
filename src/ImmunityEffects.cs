/*
 * Immunity status effects that mostly just set localized descriptions, an icon sprite and
 * sometimes border style 1. Only ImmuneCurseEffect_player adds behaviour: when applied, it purges
 * curses from the player. The Apply and Remove overrides of the other classes only call the base.
 */
using UnityEngine;


public class ImmuneMagicEffect : AppliedEffect
{
	public ImmuneMagicEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneMagicEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneMagicEffect");
		spriteNum = 47113;

	}
}

public class ImmuneCurseEffect_player : AppliedEffect
{
	public ImmuneCurseEffect_player(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneCurseEffect_player");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneCurseEffect_player");
		spriteNum = 47132;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
			
		// The purge is skipped when no player is set.
		if (GameManager.player != null)
		{
			// Loops until CheckEffect finds no CursedEffect, so stacked curses all go. This relies
			// on each RemoveEffect call taking one curse away.
			while (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
			{
				GameManager.player.Effects.RemoveEffect(typeof(CursedEffect));
			}
		}

	}

	/// <summary>
	/// Removing the immunity does not bring back the curses purged in Apply.
	/// </summary>
	public override void Remove()
	{
		base.Remove();
	}


}

public class ImmuneDeathGazeEffect_player : AppliedEffect
{
	public ImmuneDeathGazeEffect_player (EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager ().GetText ("EffectDescription_ImmuneDeathGazeEffect_player");
		ShortDescription = TextManager.getTextManager ().GetText ("EffectShortDescription_ImmuneDeathGazeEffect_player");
		spriteNum = 6152;
		borderStyle = 1;
	}
	
	public override void Apply ()
	{
		base.Apply ();
		
	}
	
	public override void Remove ()
	{
		base.Remove ();
	}
}



public class ImmuneManaBurnEffect_once : AppliedEffect
{
	public ImmuneManaBurnEffect_once(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_once");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_once");
		// The once and player mana-burn immunities share sprite 6166 and differ only in their text
		// keys.
		spriteNum = 6166;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		base.Apply();
		
	}
	
	public override void Remove()
	{
		base.Remove();
	}
}

public class ImmuneManaBurnEffect_player : AppliedEffect
{
	public ImmuneManaBurnEffect_player(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_player");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_player");
		spriteNum = 6166;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		base.Apply();
		
	}
	
	public override void Remove()
	{
		base.Remove();
	}
}

public class ImmuneCorrosionEffect : AppliedEffect
{
	public ImmuneCorrosionEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneCorrosionEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneCorrosionEffect");
		// Like ImmuneMagicEffect, this effect keeps the base border style and has no Apply or
		// Remove override.
		spriteNum = 6180;
	}
}
