using UnityEngine;

public class CursedEffect : AppliedEffect
{
	/// <summary>
	/// The initial text uses a count of 1. Apply and Remove rewrite it with the live effectCount.
	/// </summary>
	public CursedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		spriteNum = 47132;
		borderStyle = 1;
		
		// description line is the full description, short description is the tiny tooltip that pops up when mouse over printed below it
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), 1);
		
		// codex description is the entry in the kingdom codex.  Usually similar to these
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CursedEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect_codex");
	}
	
	public override void Apply()
	{
		base.Apply();
		
		// If we're applying to a player object, then play the cursed sound
		if ((effectManager.AffectedEntity & Affects.Player) > 0)
		{
			EventManager.AddEvent(new AudioCursedEvent(0f));
		}
		
		// change the description line so that it reads properly with the count
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);
		
		// The corner number shows only for stacks above 1; a single stack shows nothing.
		if (effectCount > 1)  
		{
			CornerText = effectCount.ToString();	
		}
		else 
		{
			CornerText = string.Empty;
		}
	}
	
	public override void Remove()
	{
		base.Remove();
		
		// change the description line so that it reads properly with the count
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);

		if (effectCount > 1) 
		{
			CornerText =effectCount.ToString();	
		}
		else 
		{
			CornerText = string.Empty;
		}
	}
}
